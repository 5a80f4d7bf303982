/*
 * Initialises the manager with a name file and a template folder, prints Init's result, then
 * prints three filled messages for each broadcast type.
 */
using System;
using IODataLibrary;
using IODataLibrary.IORankBroadcastType;

namespace Example
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            IODataManager manager = IODataManager.Instance;
            Console.WriteLine("Init: " + manager.Init("IOData/Names", "IOData/RankType"));
            foreach (RankBroadcastType type in Enum.GetValues(typeof(RankBroadcastType)))
            {
                Console.WriteLine(manager.GetDefaultTypeData(type));
                // Here 42 is the type's value, whereas GetDefaultTypeData makes one up.
                Console.WriteLine(manager.GetDefaultNameTypeData(type, 42));
                Console.WriteLine(manager.GetTypeData(type, "Tester", 7));
            }
        }
    }
}
