/*
 * Broadcast kinds numbered 1 to 4; tests name each template file by that number.
 */
namespace IODataLibrary.IORankBroadcastType
{
    public enum RankBroadcastType
    {
        ComplateType = 1,
        FailureType,
        RefreshRecordType,
        UserRankType
    }
}
