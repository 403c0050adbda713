/*
 * Drives the level-failed screen through its buttons and checks the game state, saved level and
 * screens that each button leaves behind. Open sets the failed level before it builds the screen.
 * It then steps one frame so the screen's start-up runs and reports the failure event before any
 * button is pressed.
 */
using UnityEngine;
using Xunit;

public class LevelFailTests : SceneTest
{
    static LevelFailListener Open(int level)
    {
        UserPrefs.currentLevel = level;
        LevelFailListener screen = Screen<LevelFailListener>("LevelFail", "Buttons")[0];
        Engine.Step();
        return screen;
    }

    [Fact]
    public void Opening_reports_the_level_and_Retry_removes_the_screen_and_Hud_and_reloads()
    {
        LevelFailListener screen = Open(5);
        Assert.Contains("GamePlay:LevelFailed5", Events);

        screen.onRetryBtnClick();
        Assert.Null(GameObject.FindWithTag("LevelFail"));
        Assert.Null(GameObject.FindWithTag("Hud"));
        // Retry removes the screen and the Hud at once, but the level load shows only after one
        // more frame.
        Engine.Step();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(GameManager.GameState.LOADING, Game.currentGameState);
    }

    [Fact]
    public void Close_removes_the_screen_and_Home_goes_to_the_menu()
    {
        // Open is called twice because Close destroys the first screen, so each call builds a new
        // one.
        Open(5).onCloseBtnClick();
        Assert.Null(GameObject.FindWithTag("LevelFail"));

        Open(5).onHomeBtnClick();
        Assert.Null(GameObject.FindWithTag("LevelFail"));
        Assert.Equal("MenuScene", Application.loadedLevelName);
        Assert.Equal(GameManager.GameState.MAINMENU, Game.currentGameState);
    }

    [Theory]
    [InlineData(2, 5, 0, GameManager.GameState.GAMEPLAY, 3, null)]                   // next level unlocked: free
    [InlineData(2, 3, 50, GameManager.GameState.LEVELSKIP, 2, "LevelSkip(Clone)")]  // the skip offer
    [InlineData(2, 3, 49, GameManager.GameState.OUTOFCOINS, 2, "OutOfCoins(Clone)")]
    [InlineData(17, 18, 50, GameManager.GameState.MAINMENU, 17, null)]              // after the last level
    public void Skip_advances_free_or_offers_the_skip_or_goes_to_the_menu(int level, int unlocked, int coins,
        GameManager.GameState state, int levelAfter, string screen)
    {
        // The base class starts the unlock array with one entry, so index 0 is its only slot. The
        // rows fix 50 coins as enough for the skip offer and 49 as too few, and the level stays
        // unchanged whenever the skip is not free.
        UserPrefs.unlockLevelsArrays[0] = unlocked;
        UserPrefs.totalCoins = coins;
        Open(level).onSkipBtnClick();
        Engine.Step();
        Assert.Equal(state, Game.currentGameState);
        Assert.Equal(levelAfter, UserPrefs.currentLevel);
        if (screen != null)
            Assert.NotNull(GameObject.Find(screen));
    }
}
