/*
 * Checks the pause menu: opening it pauses the run and locks the HUD, and its buttons resume,
 * restart or leave. Open builds one LevelExitListener per named child, so menu[0] to menu[3] are
 * Resume, Cancel, Restart and Home in that order.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PauseMenuTests : SceneTest
{
    static LevelExitListener[] Open()
    {
        LevelExitListener[] menu = Screen<LevelExitListener>("LevelExit", "btn_Resume", "btn_Cancel", "btn_Restart", "btn_Home");
        Engine.Step();
        return menu;
    }

    [Fact]
    public void Opening_pauses_and_locks_the_HUD_and_Resume_undoes_it()
    {
        LevelExitListener[] menu = Open();
        // Each object fetched here is one that opening changes and Resume must put back: the
        // camera's sound, the joystick, the pause button's group and the static pause flags.
        AudioSource horn = Camera.main.GetComponent<AudioSource>();
        EasyMobileJoystick joystick = GameObject.FindWithTag("Joystick").GetComponent<EasyMobileJoystick>();
        CanvasGroup pause = Find<CanvasGroup>("btn_Pause");
        Assert.True(horn.mute);
        Assert.False(Find<Button>("btn_Camera").interactable);
        Assert.True(SingeltonBase<SubMenuManager>.Instance.background.activeSelf);
        Assert.True(joystick.pause);
        Assert.False(pause.interactable || pause.blocksRaycasts);
        Assert.True(Variables.isPaused && HornAlert.gamePaused);

        menu[0].BtnOnClick();
        Assert.False(horn.mute);
        Assert.True(Find<Button>("btn_Camera").interactable);
        Assert.False(joystick.pause);
        Assert.True(pause.interactable && pause.blocksRaycasts);
        Assert.False(Variables.isPaused || HornAlert.gamePaused);
        Assert.Null(GameObject.FindWithTag("LevelExit"));
        Assert.Equal(GameManager.GameState.GAMEPLAY, Game.currentGameState);
    }

    [Fact]
    public void Restart_reloads_the_level_and_Home_resets_the_run_and_goes_to_the_menu()
    {
        LevelExitListener[] menu = Open();
        // The level is set after opening, so the Restart handler reads it at click time, and the
        // expected mission count comes from the same food table.
        UserPrefs.currentLevel = 6;
        menu[2].BtnOnClick();
        Assert.Equal("mountain_lion", Application.loadedLevelName);
        Assert.Equal(Constants.totalFoodPerLevel[0, 6], Variables.currentMissionCount);

        bool hudRan = false;
        // The coroutine on the Hud would set the flag after one frame, so the flag staying false
        // shows that Home stops it before that frame.
        Find<EventHandler>("Hud").StartCoroutine(NextFrame(() => hudRan = true));
        menu[3].BtnOnClick();
        Engine.Step();
        Assert.False(hudRan);
        Assert.Equal(0, Variables.currentMissionCount);
        Assert.Equal("MenuScene", Application.loadedLevelName);
        Assert.Equal(GameManager.GameState.MAINMENU, Game.currentGameState);
    }

    /// <summary>
    /// Yields once, so the action runs on the frame after the coroutine starts.
    /// </summary>
    static IEnumerator NextFrame(System.Action action)
    {
        yield return null;
        action();
    }
}
