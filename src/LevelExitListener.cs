/*
 * Backs every button of the in-game exit dialog; one script serves them all by branching on the
 * GameObject's name. Start mutes the main camera's AudioSource, disables the HUD buttons, sets
 * Variables.isPaused and pauses through the Manager's PauseResume, plus name-specific setup for
 * Cancel and Restart. Start runs for each object carrying the script, so this setup repeats per
 * button. BtnOnClick resets timeScale, then resumes play, reloads the gameplay scene or returns to
 * the menu, destroying the dialog by its "LevelExit" tag in each case.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class LevelExitListener : MonoBehaviour
{
    GameObject manager;
    /// <summary>
    /// Muted in Start and unmuted only by the Resume and Cancel branch.
    /// </summary>
    AudioSource HornAudioSource;
    Button btnPause, btnCamera, btnAttack;

    // Use this for initialization
    void Start()
    {
        #region Disable audio
        HornAudioSource = Camera.main.GetComponent<AudioSource>();
        HornAudioSource.mute = true;
        #endregion

        #region Disabling buttons in-between screen
        btnPause = GameObject.Find("btn_Pause").GetComponent<Button>();
        btnCamera = GameObject.Find("btn_Camera").GetComponent<Button>();
        btnAttack = GameObject.Find("JumpAttack").GetComponent<Button>();
        btnPause.interactable = false;
        btnCamera.interactable = false;
        btnAttack.interactable = false;
        #endregion

        manager = GameObject.Find("Manager");

        #region Menu logic
        if (gameObject.name.Equals("btn_Cancel"))
        {
            SingeltonBase<SubMenuManager>.Instance.EnableBackground();
        }

        if (name.Equals("btn_Restart"))
        {
            SingeltonBase<SoundManager>.Instance.MuteMusic();
            SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
        }
        #endregion

        #region Player object setting
        Variables.isPaused = true;
        manager.GetComponent<PauseResume>().pauseGame();

        #endregion

        #region Sound logic
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.MuteMusic();
        #endregion
    }


    public void BtnOnClick()
    {
        Time.timeScale = 1;

        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        // Resume and Cancel undo everything Start did: unmute the camera, re-enable the buttons,
        // clear isPaused, remove the dialog and resume.
        if (name.Equals("btn_Resume") || name.Equals("btn_Cancel"))
        {
            HornAudioSource.mute = false;
            btnPause.interactable = true;
            btnCamera.interactable = true;
            btnAttack.interactable = true;

			Variables.isPaused = false;
            Destroy(GameObject.FindWithTag("LevelExit"));
						
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
            manager.GetComponent<PauseResume>().resumeGame();
        }
        else if (name.Equals("btn_Restart"))
        {
            SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
            // Only a sound state is passed here; the GAMEPLAY state is set after the load call.
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            manager.GetComponent<PauseResume>().resumeGame();

            Variables.isPaused = false;
            Destroy(GameObject.FindWithTag("LevelExit"));
            Resources.UnloadUnusedAssets();
			// Application.LoadLevel finishes at the end of the frame, so the lines after it still
			// run in this scene and setMissionType sets the count for the unchanged currentLevel.
			Application.LoadLevel("mountain_lion");
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
            setMissionType();
        }
        else if (name.Equals("btn_Home"))
        {
            SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();

            Variables.isPaused = false;
            Destroy(GameObject.FindWithTag("LevelExit"));
            manager.GetComponent<PauseResume>().resumeGame();

            // Sound state NONE is set before Variables.Reset and the Hud's StopEverything; the
            // MAINMENU state follows the load call.
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.NONE);
            Variables.Reset();
            GameObject.FindWithTag("Hud").GetComponent<EventHandler>().StopEverything();
            
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("MenuScene");

            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
        }
    }

    #region Mission stuff
    /// <summary>
    /// Reads the mission count at [currentEpisode - 1, currentLevel], so the level being restarted
    /// must still be current.
    /// </summary>
    void setMissionType()
    {
        Constants.currentLevelType = Constants.LevelType.HUMAN_KILLING;
        Variables.currentMissionCount = Constants.totalFoodPerLevel[UserPrefs.currentEpisode - 1, UserPrefs.currentLevel];
    }
    #endregion
}
