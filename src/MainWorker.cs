using System;

namespace ZalleDor
{
    public static class MainWorker
    {
        // the users settings folder - the watch list swaps its name for the ACLog one
        public static string userPathSettings = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\World-Wide-Digi-DX";
    }
}
