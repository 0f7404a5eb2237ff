/*
 * Tests the watch list and LoTW lookups against files written into a throwaway folder. Each test
 * first points the shared settings path at a new temporary root, so it reads only its own files:
 * WatchList.txt under ACLog and the LoTW activity file under World-Wide-Digi-DX. A Windows Forms
 * timer closes any form left open while a load runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class WatchListTests
    {
        /// <summary>
        /// Captured once, before any test changes the shared static, so every redirect starts from
        /// the real path.
        /// </summary>
        static readonly string defaultSettings = MainWorker.userPathSettings;

        // points the settings into a fresh temp folder and gives that folder
        static string NewSettings()
        {
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // Swaps only the application-data prefix, so AppData\World-Wide-Digi-DX becomes
            // temp\guid\World-Wide-Digi-DX.
            MainWorker.userPathSettings = defaultSettings.Replace(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), temp);
            return temp;
        }

        // loads the text as WatchList.txt and says whether an error box was shown (and closed)
        static bool LoadWatchList(string text)
        {
            string folder = Directory.CreateDirectory(NewSettings() + "/ACLog").FullName;
            File.WriteAllText(folder + "/WatchList.txt", text);
            bool shown = false;
            // A Windows Forms timer ticks only while the thread pumps messages, such as during a
            // modal dialog opened by the load.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                if (Application.OpenForms.Count > 0)
                {
                    shown = true;
                    Application.OpenForms[0].Close();
                }
            };
            timer.Start();
            WatchList.OpenWatchListFile();
            timer.Stop();
            return shown;
        }

        [Fact]
        public void LoadsNotesAndFindsCalls()
        {
            // The blank line must be skipped without an error, the quoted comma stays inside the
            // note, and N0CALL is listed even with an empty note.
            Assert.False(LoadWatchList("K1ABC,big gun\n\nW2XYZ,\"rare, needs QSL\"\nN0CALL,\n"));
            Assert.Equal("big gun", WatchList.SearchWatchList("K1ABC"));
            Assert.Equal("rare, needs QSL", WatchList.SearchWatchList("W2XYZ"));
            Assert.Equal("", WatchList.SearchWatchList("G4AAA"));
            Assert.True(WatchList.SearchWatchListBool("N0CALL"));
            Assert.False(WatchList.SearchWatchListBool("G4AAA"));
            // Lookups are case-sensitive, so a lowercase call is not found.
            Assert.False(WatchList.SearchWatchListBool("k1abc"));
        }

        [Fact]
        public void MissingFolderKeepsListAndMissingFileEmptiesIt()
        {
            LoadWatchList("K1ABC,big gun\n");
            // Pointing the settings at a folder that does not exist leaves the earlier load in
            // place.
            string temp = NewSettings();
            WatchList.OpenWatchListFile();
            Assert.True(WatchList.SearchWatchListBool("K1ABC"));
            // An existing ACLog folder with no WatchList.txt clears the records.
            Directory.CreateDirectory(temp + "/ACLog");
            WatchList.OpenWatchListFile();
            Assert.Empty(WatchListRecords.WatchlistRecords);
        }

        [Fact]
        public void LineWithOneFieldShowsErrorAndStopsLoading()
        {
            Assert.True(LoadWatchList("K1ABC,big gun\nBAD\nW2XYZ,rare\n"));
            Assert.True(WatchList.SearchWatchListBool("K1ABC"));
            Assert.False(WatchList.SearchWatchListBool("W2XYZ"));
        }

        [Fact]
        public void LoTWUserIsFoundInActivityFile()
        {
            string folder = Directory.CreateDirectory(NewSettings() + "/World-Wide-Digi-DX").FullName;
            File.WriteAllText(folder + "/lotw-user-activity.csv", "K1ABC,2026-12-01,12:00:00\nW2XYZ,2026-11-30,08:15:00\n");
            Assert.True(LoTWUsers.CheckIfInList("W2XYZ"));
            Assert.False(LoTWUsers.CheckIfInList("G4AAA"));
        }
    }
}
