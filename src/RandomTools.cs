using System;

namespace IODataLibrary
{
    public static class RandomTools
    {
        private static Random m_Random = new Random();

        /// <summary>
        /// One of the names at random, or an empty string for an empty list.
        /// </summary>
        public static string RandomName(string[] names)
        {
            if (names.Length == 0) return string.Empty;
            return names[m_Random.Next(names.Length)];
        }

        /// <summary>
        /// A whole number from min to max, both included.
        /// </summary>
        public static int RandomInt(int min, int max)
        {
            return m_Random.Next(min, max + 1);
        }
    }
}
