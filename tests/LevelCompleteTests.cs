/*
 * Each test opens the level-complete screen the way the game does, through
 * GameManager.ChangeState, and runs one Engine.Step so the copy's Start runs. It then checks the
 * saved data, the scene and the scene loads that Application recorded. Clicks go through the
 * listener's public handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelCompleteTests : SceneTest
{
    /// <summary>
    /// FindObjectOfType finds the copy, because registering the original took it out of the scene;
    /// unlocked is written to the first episode's entry.
    /// </summary>
    static LevelCompleteListener Open(int level, int unlocked)
    {
        UserPrefs.currentLevel = level;
        UserPrefs.unlockLevelsArrays[0] = unlocked;
        Game.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        Engine.Step();
        return Object.FindObjectOfType<LevelCompleteListener>();
    }

    [Fact]
    public void Opening_records_the_unlock_and_pauses_and_Next_starts_the_next_level()
    {
        Animator player = GameObject.FindWithTag("Player").GetComponent<Animator>();
        player.SetFloat("MovementFactor", 1);
        LevelCompleteListener screen = Open(4, 5);

        Assert.Equal(0, player.GetFloat("MovementFactor"));
        Assert.False(Find<Button>("JumpAttack").interactable);
        // Level 4 is the newest of 5 unlocked, so the count rises to 6 and is saved under the
        // array name plus its index.
        Assert.Equal(6, PlayerPrefs.GetInt("unlockLevelsArrays0", 0));
        Assert.Contains("GamePlay:LevelComplete4", Events);
        Assert.True(Variables.isPaused);
        Assert.True(Sound.musicSource.mute);
        Assert.False(Sound.effectSource.mute);

        screen.onNextBtnClick();
        Engine.Step();
        Assert.False(Sound.musicSource.mute);
        // Next moves to level 5, whose mission count is totalFoodPerLevel[0, 5], which is 5.
        Assert.Equal(5, UserPrefs.currentLevel);
        Assert.Equal(Constants.totalFoodPerLevel[0, 5], Variables.currentMissionCount);
        Assert.Equal(GameManager.GameState.GAMEPLAY, Game.currentGameState);
        // The build-index load appears only after the Step above; the retry test shows that it
        // takes one frame.
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(Variables.isPaused);
    }

    /// <summary>
    /// The count rises only when level is unlocked - 1 and below 17: 3 of 6 is an older level, and
    /// 17 of 18 is the last.
    /// </summary>
    [Theory]
    [InlineData(3, 6, 6)]     // an older level replayed
    [InlineData(17, 18, 18)]  // the last level
    public void The_unlock_count_rises_only_for_the_newest_level_below_the_last(int level, int unlocked, int expected)
    {
        Open(level, unlocked);
        Assert.Equal(expected, UserPrefs.unlockLevelsArrays[0]);
    }

    [Fact]
    public void Finishing_the_newest_level_of_a_later_episode_raises_that_episode_s_count()
    {
        UserPrefs.currentEpisode = 2;
        UserPrefs.unlockLevelsArrays = new[] { 18, 5 };
        Open(4, 18);
        // Episode 2 uses index 1, so 5 becomes 6 while the first entry stays 18.
        Assert.Equal(new[] { 18, 6 }, UserPrefs.unlockLevelsArrays);
    }

    [Fact]
    public void Level_17_hides_Next_and_moves_Home_and_Retry_and_Next_goes_to_the_menu()
    {
        LevelCompleteListener screen = Open(17, 18);
        Assert.False(screen.btnNext.GetComponent<Image>().enabled);
        Assert.False(screen.btnNext.interactable);
        Assert.Equal(new Vector2(-61, -163), screen.btn_Home.GetComponent<RectTransform>().anchoredPosition);
        Assert.Equal(new Vector2(86, -163), screen.btn_retry.GetComponent<RectTransform>().anchoredPosition);

        // Loading by scene name is recorded at once, so no Step is needed before these checks, and
        // the level stays 17.
        screen.onNextBtnClick();
        Assert.Equal(17, UserPrefs.currentLevel);
        Assert.Equal(GameManager.GameState.MAINMENU, Game.currentGameState);
        Assert.Equal("MenuScene", Application.loadedLevelName);
    }

    [Fact]
    public void Close_resumes_and_Retry_reloads_through_the_loading_scene_and_Home_goes_to_the_menu()
    {
        LevelCompleteListener screen = Open(2, 3);
        screen.onCloseBtnClick();
        Assert.False(Variables.isPaused);

        screen.onRetryBtnClick();
        Assert.NotNull(GameObject.Find("Loading(Clone)"));
        // The overlay is copied at once, but the load waits a frame, so index 1 appears only after
        // the Step.
        Assert.Equal(-1, Application.loadedLevel);
        Engine.Step();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(GameManager.GameState.LOADING, Game.currentGameState);

        screen.onHomeBtnClick();
        Assert.Equal(GameManager.GameState.MAINMENU, Game.currentGameState);
        Assert.Equal("MenuScene", Application.loadedLevelName);
    }
}
