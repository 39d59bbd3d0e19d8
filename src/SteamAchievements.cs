/*
 * Wraps Steamworks user-stats calls for achievements: unlocking, reading status, clearing and
 * logging a name. Each method does nothing unless SteamManager reports Steam as initialized.
 */
using UnityEngine;
using Steamworks; 

public class SteamAchievements : MonoBehaviour 
{
    public void GetAchievementName(string achievementID) 
    {
        if (SteamManager.Initialized) 
        {
            // Logs the API name of the achievement at index 0, or an empty line when that name is
            // null.
            Debug.Log(SteamUserStats.GetAchievementName(0) ?? "");
        }
    }

    public void SetUnlockAchievement(string achievementID) 
    {
        if (SteamManager.Initialized) 
        {
            SteamUserStats.SetAchievement(achievementID);
            // SetAchievement only changes the local stats; StoreStats then sends them to Steam.
            SteamUserStats.StoreStats();
        }
    }

    public void GetAchievementStatus(string achievementID) 
    {
        bool pbAchievedUnlocked;
        uint punUnlockTime;

        if (SteamManager.Initialized) 
        {
            bool success = SteamUserStats.GetAchievement(achievementID, out pbAchievedUnlocked);
            // This call overwrites the unlocked flag from the previous call and also returns the
            // unlock time, which is logged next to it.
            SteamUserStats.GetAchievementAndUnlockTime(achievementID, out pbAchievedUnlocked, out punUnlockTime);
            Debug.Log(pbAchievedUnlocked.ToString() + "," + punUnlockTime);
        }
    }

    public void ResetAchievementByTag(string achievementID) 
    {
        if (SteamManager.Initialized) 
        {
            SteamUserStats.ClearAchievement(achievementID);
        }
    }
}
