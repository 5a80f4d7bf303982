/*
 * Fills a rank template with the given name and a random rank from 1 to 100 inclusive.
 */
namespace IODataLibrary.IORankBroadcastType
{
    /// <summary>The template's {1} is the rank reached.</summary>
    public class UserRankTypeRankBroadcast : BaseRankBroadcast
    {
        public override string GetDefaultTypeData(string regex, string rndName)
        {
            return string.Format(regex, rndName, RandomTools.RandomInt(1, 100));
        }
    }
}
