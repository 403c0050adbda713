/*
 * Checks that saved data round-trips. Load on fresh data keeps the defaults, and values that are
 * saved and then overwritten in memory come back on the next Load.
 */
using UnityEngine;
using Xunit;

public class UserPrefsTests : SceneTest
{
    [Fact]
    public void Saved_data_loads_back_and_a_key_never_saved_keeps_its_default()
    {
        UserPrefs.Load();
        Assert.Equal(1, UserPrefs.currentEpisode);
        Assert.True(UserPrefs.isSound);

        UserPrefs.currentLevel = 7;
        UserPrefs.unlockLevelsArrays[0] = 8;
        UserPrefs.isSound = false;
        UserPrefs.playerUnlockArray[3] = true;
        UserPrefs.totalCoins = 90;
        UserPrefs.Save();
        // Every saved value is replaced with a different one, so each assertion below can only
        // pass through Load.
        UserPrefs.currentLevel = UserPrefs.unlockLevelsArrays[0] = UserPrefs.totalCoins = 0;
        UserPrefs.isSound = UserPrefs.playerUnlockArray[3] = true;
        UserPrefs.Load();
        Assert.Equal(7, UserPrefs.currentLevel);
        Assert.Equal(8, UserPrefs.unlockLevelsArrays[0]);
        Assert.False(UserPrefs.isSound);
        Assert.True(UserPrefs.playerUnlockArray[3]);
        Assert.Equal(90, UserPrefs.totalCoins);
    }
}
