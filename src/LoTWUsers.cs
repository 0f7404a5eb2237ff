using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Placeholder check; every callsign is reported as not being an online-confirmation user.
    /// </summary>
    public static class LoTWUsers
    {
        public static bool CheckIfInList(string call)
        {
            return false;
        }
    }
}
