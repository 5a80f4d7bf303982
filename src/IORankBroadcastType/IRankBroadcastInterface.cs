namespace IODataLibrary.IORankBroadcastType
{
    /// <summary>
    /// Fills a type's template, a string.Format pattern: {0} the player's name, {1} the type's value.
    /// </summary>
    public interface IRankBroadcastInterface
    {
        string GetDefaultTypeData(string regex, string rndName);
        string GetDefaultNameTypeData(string regex, string rndName, params object[] parameter);
        string GetTypeData(string regex, params object[] parameter);
    }
}
