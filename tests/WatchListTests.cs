/*
 * xUnit tests that write a watch-list file under a fresh temporary folder, load it through
 * WatchList, and check lookups, reloads, missing files and a bad line; Load must run before each
 * test's lookups.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor
{
    public class WatchListTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own random root, and
        /// title holds the caption of the first open form the timer closes.
        /// </summary>
        String root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), title;

        void Load(params String[] lines)
        {
            MainWorker.userPathSettings = Path.Combine(root, "ID-QSO-Party-OutOfState");
            Directory.CreateDirectory(Path.Combine(root, "ACLog"));
            File.WriteAllLines(Path.Combine(root, "ACLog", "WatchList.txt"), lines);
            // A message box runs its own loop, where this timer reads its title and closes it.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Ticks can fire when no form is open, so it checks first.
                if (Application.OpenForms.Count > 0)
                {
                    title = Application.OpenForms[0].Text;
                    Application.OpenForms[0].Close();
                }
            };
            timer.Start();
            WatchList.OpenWatchListFile();
            timer.Stop();
        }

        [Fact]
        public void LoadsAndLooksUpCalls()
        {
            Load("W1AW,ARRL HQ", "", "K7ABC,\"Boise, Idaho\"");
            Assert.Equal("Boise, Idaho", WatchList.SearchWatchList("K7ABC"));
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            Assert.Equal("", WatchList.SearchWatchList("N0NE"));
            Assert.False(WatchList.SearchWatchListBool("N0NE"));
        }

        [Fact]
        public void ReloadsLooksUpExactlyAndHandlesMissingFileOrFolder()
        {
            // A duplicate call sign is stored twice, yet lookup returns the first line's text and
            // is case-sensitive.
            Load("W1AW,first", "W1AW,second");
            WatchList.OpenWatchListFile();
            Assert.Equal(2, WatchListRecords.WatchlistRecords.Count);
            Assert.Equal("first", WatchList.SearchWatchList("W1AW"));
            Assert.False(WatchList.SearchWatchListBool("w1aw"));
            File.Delete(Path.Combine(root, "ACLog", "WatchList.txt"));
            // With the file gone but its folder still present, reopening clears the records.
            WatchList.OpenWatchListFile();
            Assert.Empty(WatchListRecords.WatchlistRecords);
            Load("W1AW,first");
            Directory.Delete(Path.Combine(root, "ACLog"), true);
            // With the whole folder gone, reopening keeps the earlier single record instead.
            WatchList.OpenWatchListFile();
            Assert.Single(WatchListRecords.WatchlistRecords);
        }

        [Fact]
        public void LineWithoutCommaShowsErrorAndKeepsLinesBefore()
        {
            // Loading stops at the comma-less line, so only W1AW is kept and an error box appears.
            Load("W1AW,first", "BAD", "K7ABC,second");
            Assert.Equal("Error Opening Watch List", title);
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            Assert.False(WatchList.SearchWatchListBool("K7ABC"));
        }
    }
}
