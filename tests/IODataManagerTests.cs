/*
 * Compares the manager's messages with templates read straight from the test output's
 * Resources/IOData folder. Where a name or value is random, the test builds every possible message
 * and expects the result among them. Each test calls Init itself, because the manager comes from a
 * shared Instance property and xUnit does not fix test order.
 */
using System;
using System.IO;
using System.Linq;
using IODataLibrary.IORankBroadcastType;
using Xunit;

namespace IODataLibrary.Tests
{
    public class IODataManagerTests
    {
        private static readonly string m_Root = Path.Combine(AppContext.BaseDirectory, "Resources", "IOData");
        private static readonly string[] m_Names = File.ReadAllLines(Path.Combine(m_Root, "Names.txt"));
        private IODataManager m_Manager = IODataManager.Instance;

        private static string Fill(RankBroadcastType type, string name, int value)
        {
            // FailureType is 2, so this reads RankType/2.txt and puts the name in {0} and the
            // value in {1}.
            return string.Format(File.ReadAllText(Path.Combine(m_Root, "RankType", (int)type + ".txt")), name, value);
        }

        [Fact]
        public void InitAndGetTypeDataFillEachTypesOwnTemplate()
        {
            Assert.True(m_Manager.Init("IOData/Names", "IOData/RankType"));
            foreach (RankBroadcastType type in Enum.GetValues(typeof(RankBroadcastType)))
            {
                Assert.Equal(Fill(type, "Tester", 7), m_Manager.GetTypeData(type, "Tester", 7));
            }
        }

        [Fact]
        public void GetDefaultNameTypeDataGivesANameWithTheGivenValue()
        {
            m_Manager.Init("IOData/Names", "IOData/RankType");
            string result = m_Manager.GetDefaultNameTypeData(RankBroadcastType.FailureType, 42);
            // The name is random, so any line of Names.txt filled with 42 counts as a match.
            Assert.Contains(result, m_Names.Select(n => Fill(RankBroadcastType.FailureType, n, 42)));
        }

        [Fact]
        public void GetDefaultTypeDataGivesANameWithAMadeUpValue()
        {
            m_Manager.Init("IOData/Names", "IOData/RankType");
            string result = m_Manager.GetDefaultTypeData(RankBroadcastType.UserRankType);
            // Expects one of every name paired with every value from 1 to 100.
            Assert.Contains(result, m_Names.SelectMany(n => Enumerable.Range(1, 100).Select(v => Fill(RankBroadcastType.UserRankType, n, v))));
        }

        [Fact]
        public void NameFileWithLfEndingsGivesOneName()
        {
            // Written into the output folder on every run; expecting exactly Ann or Ben means a
            // name that keeps a line-end character fails.
            File.WriteAllText(Path.Combine(m_Root, "LfNames.txt"), "Ann\nBen\n");
            m_Manager.Init("IOData/LfNames", "IOData/RankType");
            string result = m_Manager.GetDefaultNameTypeData(RankBroadcastType.FailureType, 42);
            Assert.Contains(result, new string[] { Fill(RankBroadcastType.FailureType, "Ann", 42), Fill(RankBroadcastType.FailureType, "Ben", 42) });
        }

        [Fact]
        public void MissingNameFileGivesFalseAndAnEmptyName()
        {
            Assert.False(m_Manager.Init("IOData/NoNames", "IOData/RankType"));
            // Expects Init to report the missing name file and the {0} slot to be filled with an
            // empty string.
            Assert.Equal(Fill(RankBroadcastType.ComplateType, "", 42), m_Manager.GetDefaultNameTypeData(RankBroadcastType.ComplateType, 42));
        }

        [Fact]
        public void MissingTemplateFolderGivesAnEmptyString()
        {
            Assert.True(m_Manager.Init("IOData/Names", "IOData/NoRankType"));
            // Init is expected to succeed without templates, yet a type with no template gives an
            // empty message.
            Assert.Equal("", m_Manager.GetTypeData(RankBroadcastType.UserRankType, "Tester", 7));
        }
    }
}
