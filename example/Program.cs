/*
 * Loads the watch list once, then for each call sign argument prints whether it is listed, its
 * note if so, and its LoTW status.
 */
using System;
using ZalleDor;

class Program
{
    static void Main(string[] args)
    {
        WatchList.OpenWatchListFile();
        foreach (string call in args)
        {
            bool listed = WatchList.SearchWatchListBool(call);
            Console.WriteLine(call + ": listed " + listed + (listed ? ", note " + WatchList.SearchWatchList(call) : "") + ", LoTW " + LoTWUsers.CheckIfInList(call));
        }
    }
}
