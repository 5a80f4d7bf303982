namespace IODataLibrary.IORankBroadcastType
{
    /// <summary>
    /// What every rank broadcast fills the same way; each type makes up its own default value.
    /// </summary>
    public abstract class BaseRankBroadcast : IRankBroadcastInterface
    {
        public abstract string GetDefaultTypeData(string regex, string rndName);

        public string GetDefaultNameTypeData(string regex, string rndName, params object[] parameter)
        {
            object[] args = new object[parameter.Length + 1];
            args[0] = rndName;
            parameter.CopyTo(args, 1);
            return string.Format(regex, args);
        }

        public string GetTypeData(string regex, params object[] parameter)
        {
            return string.Format(regex, parameter);
        }
    }
}
