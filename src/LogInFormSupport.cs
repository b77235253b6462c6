/*
 * Loads a comma-delimited file of callsigns and descriptions into a shared static list and answers
 * lookups against it. OpenWatchListFile works out the folder from MainWorker.userPathSettings,
 * clears the list and refills it. The search methods read that list by exact callsign match, so
 * they find nothing until it has been loaded. LoTWUsers.CheckIfInList returns false for every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class LoTWUsers
    {
        public static Boolean CheckIfInList(string call)
        {
            return false;
        }
    }

    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            String ACLogDir = MainWorker.userPathSettings;
            // Swaps that folder name in the settings path to reach a sibling folder; if it is
            // absent, the current list is kept untouched.
            ACLogDir = ACLogDir.Replace("ID-QSO-Party-OutOfState", "ACLog");
            if (!ApplicationPath.DirectoryExists(ACLogDir))
            {
                return;
            }

            ACLogDir = ACLogDir + "\\WatchList.txt";
            try
            {
                // Cleared before the file check, so a missing file leaves the list empty.
                WatchListRecords.WatchlistRecords.Clear();
                if (ApplicationPath.FileExists(ACLogDir))
                {
                    foreach (String rawLine in FileFunctions.ReadAsciiFile(ACLogDir, true))
                    {
                        VariablesWatchListRecords wlr = new VariablesWatchListRecords();
                        // A line with fewer than two fields throws on record[1]; the catch shows
                        // the error and keeps the entries added before it.
                        List<String> record = StringFunctions.ParseCommaDelimitedData(rawLine);
                        wlr.Call = record[0];
                        wlr.Description = record[1];
                        WatchListRecords.WatchlistRecords.Add(wlr);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Watch List",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        public static string SearchWatchList(string Callsign)
        {
            
            // Matching is case-sensitive; no match and a blank description both return an empty
            // string.
            VariablesWatchListRecords record = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);
            if (record != null)
                return record.Description;
            
            return "";
        }
        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {
                if (WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign) != null)
                    return true;

                return false;
            }
            catch
            {
                return false;
            }
        }

        
    }
    public class WatchListRecords
    {
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }
    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }

    public class DXSpotsListACLog
        {
   
        /// <summary>
        /// Holds entries with the same call-and-description shape as the watch list.
        /// </summary>
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }
}
