namespace IODataLibrary.IORankBroadcastType
{
    /// <summary>The template's {1} is the new record score.</summary>
    public class RefreshRecordRankBroadcast : BaseRankBroadcast
    {
        public override string GetDefaultTypeData(string regex, string rndName)
        {
            return string.Format(regex, rndName, RandomTools.RandomInt(1, 9999));
        }
    }
}
