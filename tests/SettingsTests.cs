/*
 * Checks the settings panel: opening applies the saved sound setting, each toggle saves its
 * choice, and Cancel returns to the state held before the panel opened.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : SceneTest
{
    [Fact]
    public void Opening_applies_the_saved_sound_and_the_toggles_save_and_Cancel_returns_to_the_previous_state()
    {
        UserPrefs.isSound = false;
        // These two calls leave GAMEPLAY as the current state after LOADING, and Cancel must go
        // back to LOADING.
        Game.ChangeState(GameManager.SoundState.NONE, GameManager.GameState.LOADING);
        Game.ChangeState(GameManager.SoundState.NONE, GameManager.GameState.GAMEPLAY);
        LevelSettingsListener[] panel = Screen<LevelSettingsListener>("LevelSettings", "btn_Cancel", "SoundToggle", "MusicToggle", "RecordingToggle");
        // The tags let the listener find its sound and music toggles, and the Image receives the
        // sound sprite.
        panel[1].gameObject.tag = "btnSound";
        panel[2].gameObject.tag = "btnMusic";
        Image sound = panel[1].gameObject.AddComponent<Image>();
        Engine.Step();
        Assert.NotNull(GameObject.Find("Referrer(Clone)"));
        Assert.Equal("sound-off", sound.sprite.name);
        Assert.True(Sound.musicSource.mute);
        Assert.True(SingeltonBase<SubMenuManager>.Instance.background.activeSelf);

        panel[1].BtnOnClick();
        Assert.Equal("sound-on", sound.sprite.name);
        Assert.False(Sound.musicSource.mute);
        Assert.Equal(1, PlayerPrefs.GetInt("isSound", 0));

        // The music toggle flips the same saved sound setting and sprite back, so both toggles
        // share one value.
        panel[2].BtnOnClick();
        Assert.Equal("sound-off", sound.sprite.name);
        Assert.True(Sound.musicSource.mute);
        Assert.Equal(0, PlayerPrefs.GetInt("isSound", 1));

        panel[3].BtnOnClick();
        Assert.Equal(1, PlayerPrefs.GetInt("recordEnabled", 0));

        panel[0].BtnOnClick();
        Assert.Null(GameObject.FindWithTag("LevelSettings"));
        Assert.Equal(GameManager.GameState.LOADING, Game.currentGameState);
    }
}
