using UnityEngine;

/// <summary>
/// The saved player data. Save writes each field, and each array entry under its index, through
/// PlayerPrefs; Load reads them back, and a key never saved keeps the field's default.
/// </summary>
public static class UserPrefs
{
    public static int currentEpisode = 1;          // 1-based
    public static int currentLevel;                // 0-based, levels 0 to 17
    public static int[] unlockLevelsArrays = { 1 };  // per episode, how many levels are unlocked
    public static bool[] episodeUnlockArray = { true };
    public static bool isSound = true;
    public static bool recordEnabled;
    public static bool isRatesUS;
    public static int playerID;
    public static bool[] playerUnlockArray = { true, false, false, false };
    public static int totalCoins;
    // The store this build is for; not saved.
    public static bool isAmazonBuild;

    public static void Save()
    {
        Sync(true);
        PlayerPrefs.Save();
    }

    public static void Load()
    {
        Sync(false);
    }

    static void Sync(bool save)
    {
        Int("currentEpisode", ref currentEpisode, save);
        Int("currentLevel", ref currentLevel, save);
        for (int i = 0; i < unlockLevelsArrays.Length; i++)
            Int("unlockLevelsArrays" + i, ref unlockLevelsArrays[i], save);
        for (int i = 0; i < episodeUnlockArray.Length; i++)
            Bool("episodeUnlockArray" + i, ref episodeUnlockArray[i], save);
        Bool("isSound", ref isSound, save);
        Bool("recordEnabled", ref recordEnabled, save);
        Bool("isRatesUS", ref isRatesUS, save);
        Int("playerID", ref playerID, save);
        for (int i = 0; i < playerUnlockArray.Length; i++)
            Bool("playerUnlockArray" + i, ref playerUnlockArray[i], save);
        Int("totalCoins", ref totalCoins, save);
    }

    static void Int(string key, ref int value, bool save)
    {
        if (save)
            PlayerPrefs.SetInt(key, value);
        else
            value = PlayerPrefs.GetInt(key, value);
    }

    static void Bool(string key, ref bool value, bool save)
    {
        int number = value ? 1 : 0;
        Int(key, ref number, save);
        value = number == 1;
    }
}
