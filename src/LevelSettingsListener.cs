/*
 * Drives the in-level settings popup from whichever button this component is on, and picks its
 * behaviour by the GameObject's name. Start finds the tagged sound button and a ReferenceScript
 * that supplies sprites, creating the Referrer prefab from Resources when none is tagged in the
 * scene. It then brings the music mute state in line with the saved isSound flag. Clicks go
 * through BtnOnClick to the toggle or close methods; each toggle flips a UserPrefs flag and saves
 * it, and Close removes the popup and returns the GameManager to its previous state.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSettingsListener : MonoBehaviour
{

    GameObject btnMusic;
    GameObject btnSound;
    ReferenceScript references;

    void Start()
    {
        btnMusic = GameObject.FindWithTag("btnMusic");
        btnSound = GameObject.FindWithTag("btnSound");

        // Reuses a Referrer already in the scene and loads the prefab only when none is tagged, so
        // the sprite lookups below have a ReferenceScript to call.
        if (GameObject.FindWithTag("Referrer") == null)
        {
            GameObject referrer = (GameObject)Instantiate(Resources.Load("Referrer"));
            references = referrer.GetComponent<ReferenceScript>();
        }
        else
        {
            references = GameObject.FindWithTag("Referrer").GetComponent<ReferenceScript>();
        }

        // Only the cancel button refreshes the sound button's sprite when the popup opens, so the
        // icon is set once from the saved setting rather than once per listener.
        if (gameObject.name.Equals("btn_Cancel"))
        {
            SingeltonBase<SubMenuManager>.Instance.EnableBackground();
            if (!UserPrefs.isSound)
            {
                btnSound.GetComponent<Image>().sprite = references.GetSprite("sound-off");
            }
            else
            {
                btnSound.GetComponent<Image>().sprite = references.GetSprite("sound-on");
            }
        }

        // Every listener re-applies the saved setting, so the music mute state matches isSound
        // whenever the popup is shown.
        if(UserPrefs.isSound)
        {
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();
        }
        else
        {
            SingeltonBase<SoundManager>.Instance.MuteMusic();
        }

    }
	
    public void BtnOnClick()
    {
        // Each toggle plays the click sound before acting; cancel does not, because Close requests
        // the click sound itself together with the state change.
        if (name.Equals("SoundToggle"))
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            SetSound();
        }
        else if (name.Equals("MusicToggle"))
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            SetMusic();
        }
        else if (name.Equals("RecordingToggle"))
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            SetRecording();
        }
        else if (name.Equals("btn_Cancel"))
        {
            Close();
        }
    }

    /// <summary>
    /// Keeps the flag, the sprite and the music mute in step, then persists them; for example, true
    /// becomes false, the sprite becomes sound-off and music is muted.
    /// </summary>
    public void SetSound()
    {
        if (UserPrefs.isSound)
        {

            UserPrefs.isSound = false;
            btnSound.GetComponent<Image>().sprite = references.GetSprite("sound-off");
            SingeltonBase<SoundManager>.Instance.MuteMusic();

        }
        else
        {
            UserPrefs.isSound = true;
            btnSound.GetComponent<Image>().sprite = references.GetSprite("sound-on");
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();
        }
        UserPrefs.Save();
    }

    public void SetMusic()
    {
        // Toggles the same isSound flag as SetSound, so the sound button sprite follows it.
        if (UserPrefs.isSound)
        {
            UserPrefs.isSound = false;
            btnSound.GetComponent<Image>().sprite = references.GetSprite("sound-off");
            SingeltonBase<SoundManager>.Instance.MuteMusic();
        }
        else
        {
            UserPrefs.isSound = true;
            btnSound.GetComponent<Image>().sprite = references.GetSprite("sound-on");
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();
        }
        UserPrefs.Save();
    }

    /// <summary>
    /// Flips recordEnabled without any visual change here and saves it at once.
    /// </summary>
    public void SetRecording()
    {
        if (UserPrefs.recordEnabled)
        {
            UserPrefs.recordEnabled = false;
        }
        else UserPrefs.recordEnabled = true;
        UserPrefs.Save();
    }

    public void Close()
    {
        // Destroying the tagged popup root also destroys this button, but Destroy takes effect at
        // the end of the frame, so the lines after it still run.
        Destroy(GameObject.FindWithTag("LevelSettings"));
        Resources.UnloadUnusedAssets();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, SingeltonBase<GameManager>.Instance.GetPreviousGameState());
    }
}
