/*
 * Loads the watch list once, then prints for each command-line call sign either its stored text or
 * a not-found message.
 */
using System;
using System.IO;

namespace ZalleDor
{
    public static class MainWorker
    {
        /// <summary>
        /// Settings folder under the user's Documents; it is public and writable, so tests repoint
        /// it before loading.
        /// </summary>
        public static String userPathSettings = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ID-QSO-Party-OutOfState");
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            WatchList.OpenWatchListFile();
            foreach (String call in args)
            {
                if (WatchList.SearchWatchListBool(call))
                    Console.WriteLine(call + ": " + WatchList.SearchWatchList(call));
                else
                    Console.WriteLine(call + ": not on the watch list");
            }
        }
    }
}
