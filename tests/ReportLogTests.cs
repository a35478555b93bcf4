/*
 * Tests ReportLog in a new temporary folder for each test, created in the constructor and deleted
 * with its contents in Dispose. The tests check the log file names and their starting contents,
 * the lines Log adds, the redirect done by setLogFileName, and that a default-built instance can
 * log without throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace DrawingListUC.Tests
{
    public class ReportLogTests : IDisposable
    {
        /// <summary>
        /// The GUID gives each test instance its own folder, so tests never share log files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public ReportLogTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Theory]
        [InlineData("p/Site.prj", "Site")]
        [InlineData("", "SPlog")]
        public void OpeningARunMakesASummaryAndADetailLogWithOneStamp(string projectFile, string name)
        {
            new ReportLog(_folder, projectFile);

            // Sorting by length puts the summary first, because the detail name adds _Detail in
            // front of the same stamp.
            var files = Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(f => f.Length).ToArray();
            Assert.Equal(2, files.Length);
            // The stamp is four groups of one or two digits. It is captured so the detail name can
            // be checked to reuse it.
            Match summary = Regex.Match(files[0], "^" + name + @"(_\d{1,2}_\d{1,2}_\d{1,2}_\d{1,2})\.log$");
            Assert.True(summary.Success, files[0]);
            Assert.Equal(name + "_Detail" + summary.Groups[1].Value + ".log", files[1]);
            Assert.Equal("", File.ReadAllText(Path.Combine(_folder, files[0])));
            Assert.Equal(new[] { "", "" }, File.ReadAllLines(Path.Combine(_folder, files[1])));
        }

        [Fact]
        public void LogWritesEachDrawingsResultToBothLogs()
        {
            var log = new ReportLog(_folder, "Site.prj");

            log.Log("a.dwg", "opened and saved", "Site.prj", true);
            log.Log("b.dwg", "could not open", "Site.prj", false);

            Assert.Equal(new[] { "a.dwg,Done", "b.dwg,Failed" }, File.ReadAllLines(log.getLogFileName()));
            // Entries are split on a pair of 78-dash lines, and the text before the first pair
            // forms its own block, so two entries give three blocks.
            string[] blocks = Regex.Split(File.ReadAllText(log.getDetailLogFileName()), "-{78}\r?\n-{78}");
            Assert.Equal(3, blocks.Length);
            AssertDetail(blocks[1], "a.dwg", "Done", "opened and saved");
            AssertDetail(blocks[2], "b.dwg", "Failed", "could not open");
        }

        private static void AssertDetail(string block, string drawing, string status, string text)
        {
            Assert.Contains("Project file: \tSite.prj", block);
            Assert.Contains("Drawing file: \t" + drawing, block);
            Assert.Contains("[ Status summary ]" + Environment.NewLine + status + Environment.NewLine, block);
            Assert.Contains(text, block);
        }

        [Fact]
        public void FileNamesNameTheLogsAndSetLogFileNameMovesTheSummary()
        {
            var log = new ReportLog(_folder, "Site.prj");
            var made = Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(f => f.Length).ToArray();
            // The expected paths join folder and name with a backslash.
            Assert.Equal(_folder + "\\" + made[0], log.getLogFileName());
            Assert.Equal(_folder + "\\" + made[1], log.getDetailLogFileName());

            string other = Path.Combine(_folder, "other.log");
            log.setLogFileName(other);
            log.Log("a.dwg", "", "Site.prj", true);

            Assert.Equal(new[] { "a.dwg,Done" }, File.ReadAllLines(other));
        }

        [Fact]
        public void LogWithoutOpenedFilesDoesNotThrow()
        {
            new ReportLog().Log("a.dwg", "text", "Site.prj", true);
        }
    }
}
