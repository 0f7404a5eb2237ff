using System.Collections.Generic;

namespace ZalleDor
{
    /// <summary>
    /// Checks whether a callsign is in ARRL's LoTW user activity file, lotw-user-activity.csv in
    /// MainWorker.userPathSettings, read once on the first call.
    /// </summary>
    public static class LoTWUsers
    {
        private static HashSet<string> lotwCalls;

        public static bool CheckIfInList(string call)
        {
            if (lotwCalls == null)
            {
                lotwCalls = new HashSet<string>();
                string file = MainWorker.userPathSettings + "\\lotw-user-activity.csv";
                if (ApplicationPath.FileExists(file))
                {
                    foreach (string line in FileFunctions.ReadAsciiFile(file, true))
                    {
                        // each line is CALL,date,time
                        lotwCalls.Add(StringFunctions.ParseCommaDelimitedData(line)[0]);
                    }
                }
            }
            return lotwCalls.Contains(call);
        }
    }
}
