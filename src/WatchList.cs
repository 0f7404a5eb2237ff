using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string currentAppDataFolder = MainWorker.userPathSettings;
            // If you are also using ACLog there will already be a Watchlist file in the ACLog folder - so WWD loads this - when you update your watchlist within ACLog the changes will be available in WWD as well.
            currentAppDataFolder = currentAppDataFolder.Replace("World-Wide-Digi-DX", "ACLog"); // lets just try and use the ACLog files directory for consistency.

            // A missing folder returns quietly and leaves the current list untouched.
            if (!ApplicationPath.DirectoryExists(currentAppDataFolder)  )
            {
                return;
            }
            // ok so we have a folder lets have a look for the user settings file which has the users watchlist information
            currentAppDataFolder = currentAppDataFolder + "\\WatchList.txt";
            try
            {
                // Cleared before the file check, so a missing WatchList.txt leaves an empty list
                // rather than stale entries.
                WatchListRecords.WatchlistRecords.Clear();
                if (ApplicationPath.FileExists(currentAppDataFolder))
                {
                    // ok so we have a userSettings file lets try and load it into our variable list structures
                    string[] lines = FileFunctions.ReadAsciiFile(currentAppDataFolder, true);
                    foreach (string line in lines)
                    {
                        VariablesWatchListRecords record = new VariablesWatchListRecords();
                        // Each line needs at least two comma fields; a line with one field throws,
                        // is caught below, and stops loading part way, keeping the earlier lines.
                        List<string> fields = StringFunctions.ParseCommaDelimitedData(line);
                        record.Call = fields[0];
                        record.Description = fields[1];
                        WatchListRecords.WatchlistRecords.Add(record);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        public static string SearchWatchList(string Callsign)
        {
            VariablesWatchListRecords record = WatchListRecords.WatchlistRecords.Find(
                delegate (VariablesWatchListRecords vr)
                {
                    // Exact, case-sensitive match; the first record with that call wins when a
                    // call is listed twice.
                    return vr.Call == Callsign;
                }

            );

            if (record != null)
            {
                return record.Description;
            }

            // An empty string means the call is not listed, the same result as a listed call with
            // an empty note.
            return "";
        }

        public static bool SearchWatchListBool(string Callsign)
        {
            // Hmm we sometime seem to get hit with a null reference exception - it does not crash the program but can be annoying

            try
            {


                VariablesWatchListRecords record = WatchListRecords.WatchlistRecords.Find(
                    delegate (VariablesWatchListRecords vr)
                    {
                        return vr.Call == Callsign;
                    }
                    );
                if (record != null)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                // Any exception counts as not listed.
                return false;
            }
        }


    }

    public class WatchListRecords
    {
        /// <summary>
        /// Shared static list; reloading replaces its contents in place.
        /// </summary>
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }

    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }
}
