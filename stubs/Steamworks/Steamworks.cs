// Stands in for Steamworks.NET (SteamManager, Steamworks.SteamUserStats): no Steam here, so the
// manager is never initialized and the stats calls record nothing.
public class SteamManager : UnityEngine.MonoBehaviour
{
    public static bool Initialized => false;
}

namespace Steamworks
{
    public static class SteamUserStats
    {
        public static string GetAchievementName(uint iAchievement) => null;
        public static bool SetAchievement(string pchName) => false;
        public static bool StoreStats() => false;
        public static bool GetAchievement(string pchName, out bool pbAchieved) { pbAchieved = false; return false; }
        public static bool GetAchievementAndUnlockTime(string pchName, out bool pbAchieved, out uint punUnlockTime)
        { pbAchieved = false; punUnlockTime = 0; return false; }
        public static bool ClearAchievement(string pchName) => false;
    }
}
