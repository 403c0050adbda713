/*
 * Runs the level-complete screen. Start sets the player's Animator MovementFactor to 0 and
 * disables the HUD's pause, camera and attack buttons. It then raises the episode's unlock count
 * when the newest unlocked level was cleared, saves, logs an analytics design event and pauses the
 * game through the PauseResume on the "Manager" object. Each button handler undoes that pause,
 * restores music when sound is on and sets timeScale back to 1 before going home, retrying or
 * moving on. Progress lives in static UserPrefs fields: currentEpisode is 1-based, and the 17 and
 * 18 checks make levels run 0 to 17 per episode.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleteListener : MonoBehaviour
{
    /// <summary>
    /// Found in Start, so every button handler relies on Start having run first.
    /// </summary>
    GameObject manager;
    /// <summary>
    /// Set in the inspector; Start hides Next and moves Home and Retry on an episode's last level.
    /// </summary>
    public Button btnNext, btn_Home, btn_retry;
    /// <summary>
    /// Found by name in Start and left non-interactive while this screen is up.
    /// </summary>
    Button btnPause, btnCamera, btnAttack;
    // Use this for initialization
    void Start()
    {

        #region Animation handling
        GameObject.FindWithTag("Player").GetComponent<Animator>().SetFloat("MovementFactor", 0f);
        #endregion

        #region Disabling buttons in-between screen
        // GameObject.Find returns null for a missing name, and GetComponent on null throws, so the
        // scene must contain all three objects.
        btnPause = GameObject.Find("btn_Pause").GetComponent<Button>();
        btnCamera = GameObject.Find("btn_Camera").GetComponent<Button>();
        btnAttack = GameObject.Find("JumpAttack").GetComponent<Button>();
        btnPause.interactable = false;
        btnCamera.interactable = false;
        btnAttack.interactable = false;
        #endregion

        manager = GameObject.Find("Manager");

        #region  Unlock logic
        // This only advances the current episode's count when the finished level was the newest
        // unlocked one. For example, with currentLevel 4 and a value of 5, it becomes 6. Replaying
        // an older level leaves it alone.
        if (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] == UserPrefs.currentLevel + 1)
        {
            // Level 17 is an episode's last, so the count is not raised past it. For example,
            // currentLevel 17 with a stored 18 keeps 18, and NextLevel handles the move to the
            // next episode.
            if (UserPrefs.currentLevel < 17)
            {
                UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] += 1;
            }
        }
        #endregion

        #region Saving data and Design event logic
        // Saving comes after the unlock, so the new count is stored before any button is pressed;
        // the event name gets the level appended, e.g. "GamePlay:LevelComplete4".
        UserPrefs.Save();
        SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:LevelComplete" + UserPrefs.currentLevel);
        #endregion

        // Every button handler calls resumeGame to undo this pause.
        manager.GetComponent<PauseResume>().pauseGame();

        #region 17th level button handling
        // The last level has no next level, so Next is hidden and disabled and Home and Retry are
        // moved to new positions in the row.
        if (UserPrefs.currentLevel == 17)
        {
            btnNext.GetComponent<Image>().enabled = false;
            btnNext.interactable = false;
            btn_Home.GetComponent<RectTransform>().anchoredPosition = new Vector2(-61, -163);
            btn_retry.GetComponent<RectTransform>().anchoredPosition = new Vector2(86, -163);
        }
        #endregion

        #region  Sound logic

        // Music is muted only when sound is on, and effects stay audible; the handlers'
        // UnMuteMusic is gated on the same flag.
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.muteMusicExceptEffectSource();
        #endregion
    }


    public void onHomeBtnClick()
    {
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        manager.GetComponent<PauseResume>().resumeGame();
        // timeScale is global and survives scene loads, so it is reset before loading or the menu
        // would start frozen.
        Time.timeScale = 1;
        SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();

        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
        Application.LoadLevel("MenuScene");
    }

    public void onRetryBtnClick()
    {
        // FindObjectOfType returns null when no Radar exists, and setting enabled would then
        // throw.
        FindObjectOfType<Radar>().enabled = false;
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        Instantiate(Resources.Load("uGUIMenus/Loading"));
        manager.GetComponent<PauseResume>().resumeGame();

        Time.timeScale = 1;
        SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();

        Resources.UnloadUnusedAssets();

        // A retry keeps currentLevel, so this recomputes the same level's mission count before the
        // reload; Retry passes 1 to LoadScene and NextLevel passes 0.
        setMissionType();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
        StartCoroutine(SingeltonBase<MenuManager>.Instance.LoadScene(1));
    }

    public void onNextBtnClick()
    {
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1; SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
        Instantiate(Resources.Load("uGUIMenus/Loading"));
        FindObjectOfType<Radar>().enabled = false;
        NextLevel();
    }   

    /// <summary>
    /// Close only unmutes, resumes and resets timeScale; it destroys and loads nothing.
    /// </summary>
    public void onCloseBtnClick()
    {  
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;

        Resources.UnloadUnusedAssets();
    }

    #region Next level handling
    /// <summary>
    /// With currentLevel 17 (17 + 1 &gt;= 18) and another episode left (currentEpisode below the
    /// array length), it unlocks episodeUnlockArray[currentEpisode], the next episode's 0-based
    /// slot, then resets the level to 0 and saves before loading. On the final episode it goes to
    /// the main menu. Example: episode 1 of 3, level 17 sets episodeUnlockArray[1] to true and
    /// currentLevel to 0.
    /// </summary>
    private void NextLevel()
    {
        if ((UserPrefs.currentLevel + 1) >= 18)
        {
            if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length)
            {
                UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
                UserPrefs.currentLevel = 0;
                UserPrefs.Save();
                setMissionType();
                Resources.UnloadUnusedAssets();
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
                this.StartCoroutine(SingeltonBase<MenuManager>.Instance.LoadScene(0));
            }
            else
            {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
                Application.LoadLevel("MenuScene");
            }
        }
        else
        {
            // This branch is only reached with currentLevel at most 16, so it increments; e.g. 4
            // becomes 5 and setMissionType reads level 5's count.
            if (UserPrefs.currentLevel < 17)
            {
                UserPrefs.currentLevel += 1;
            }
            setMissionType();
            Resources.UnloadUnusedAssets();
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
            this.StartCoroutine(SingeltonBase<MenuManager>.Instance.LoadScene(0));
        }
    }
    /// <summary>
    /// Raises the level (capped at 17), then opens vehicle selection through the menu scene when
    /// MenuManager reports that menu, or loads gameplay directly.
    /// </summary>
    private void LevelOfNextEp()
    {
        if (UserPrefs.currentLevel < 17)
            UserPrefs.currentLevel += 1;
        if (SingeltonBase<MenuManager>.Instance.isVehicleMenuPresent)
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.VEHICLESELECTIONMENU);
            Application.LoadLevel("MenuScene");
        }        
        else
        {
            Resources.UnloadUnusedAssets();
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
            this.StartCoroutine(SingeltonBase<MenuManager>.Instance.LoadScene(0));
        }
    }

    /// <summary>
    /// Acts only when currentLevel is 18 or more and another episode exists. It marks the next
    /// episode unlocked, sets this episode's unlock count to 6 and the next one's to 1, then saves.
    /// </summary>
    private void UnlockNextEpisode()
    {
        if (UserPrefs.currentLevel >= 18)
        {
            Debug.Log("Next Episode Unlocked");
            if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length)
            {
                UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
                UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1] = 6;
                UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode] = 1;
                UserPrefs.Save();
            }
        }
    }
    #endregion

    #region Mission stuff
    /// <summary>
    /// The level type is always HUMAN_KILLING. The count comes from totalFoodPerLevel row
    /// currentEpisode - 1 (1-based to 0-based) and column currentLevel, e.g. episode 2, level 5
    /// reads [1, 5], so currentLevel must already be updated.
    /// </summary>
    void setMissionType()
    {
        Constants.currentLevelType = Constants.LevelType.HUMAN_KILLING;
        Variables.currentMissionCount = Constants.totalFoodPerLevel[UserPrefs.currentEpisode - 1, UserPrefs.currentLevel];
    }
    #endregion
}
