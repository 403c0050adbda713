/*
 * Runs the level-failed screen. Start sets the player's Animator MovementFactor to 0, finds the
 * Manager object, logs "GamePlay:LevelFailed" plus the level, and mutes music except effects when
 * sound is on. The handlers restore music, reset timeScale and either go home, retry, close or
 * skip. Skip moves on free when the next level is already unlocked; otherwise it asks GameManager
 * for the LEVELSKIP state with at least 50 coins or OUTOFCOINS below that. Unlike the complete
 * screen, this NextLevel also advances currentEpisode.
 */
using UnityEngine;

public class LevelFailListener : MonoBehaviour
{
    GameObject manager;

    // Use this for initialization
    void Start()
    {
        #region Animation handling
        GameObject.FindWithTag("Player").GetComponent<Animator>().SetFloat("MovementFactor", 0f);
        #endregion

        manager = GameObject.Find("Manager");
        SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:LevelFailed" + UserPrefs.currentLevel);
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.muteMusicExceptEffectSource();
    }

    public void onHomeBtnClick()
    {
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;
        Destroy(GameObject.FindWithTag("LevelFail"));

        Resources.UnloadUnusedAssets();

        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
        Application.LoadLevel("MenuScene");
    }

    public void onRetryBtnClick()
    {
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;

        Destroy(GameObject.FindWithTag("LevelFail"));
        // Retry destroys both the dialog and the Hud before reloading through LoadScene(1).
        Destroy(GameObject.FindWithTag("Hud"));

        Resources.UnloadUnusedAssets();

        setMissionType();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
        StartCoroutine(SingeltonBase<MenuManager>.Instance.LoadScene(1));
    }

    public void onSkipBtnClick()
    {
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;
        ShowSkipMenu();
    }

    public void onCloseBtnClick()
    {
        if (UserPrefs.isSound)
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();

        // Close leaves the game paused in PauseResume: it only resets timeScale and removes the
        // dialog.
        Time.timeScale = 1;
        Destroy(GameObject.FindWithTag("LevelFail"));
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// On the last level it offers a skip only when a next episode exists and is still locked, else
    /// it goes to the menu. Otherwise, with a stored unlock count of 6, failing level 4 gives 5
    /// &lt; 6 and moves on free. Failing level 5 gives 6, not below 6, so the coin check decides.
    /// </summary>
    private void ShowSkipMenu()
    {
        if ((UserPrefs.currentLevel + 1) >= 18)
        {
            if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length && UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] == false)
            {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSKIP);
            }
            else
            {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
                Application.LoadLevel("MenuScene");
            }
        }
        else if ((UserPrefs.currentLevel + 1) < UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1])
        {
            NextLevel();
        }
        else
        {
            Destroy(GameObject.FindGameObjectWithTag("LevelFail"));
            Resources.UnloadUnusedAssets();
            // This only picks the state; totalCoins is not changed here.
            if (UserPrefs.totalCoins >= 50)
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSKIP);
            else
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.OUTOFCOINS);
        }
    }

    #region Next level handling
    /// <summary>
    /// At the last level with another episode left, it unlocks that episode, advances
    /// currentEpisode, sets the level to 0 and saves before LevelOfNextEp. Example: episode 1,
    /// level 17 becomes episode 2, level 0, and LevelOfNextEp then raises it to 1. Otherwise the
    /// level goes up by one and gameplay loads.
    /// </summary>
    private void NextLevel()
    {
        if ((UserPrefs.currentLevel + 1) >= 18)
        {
            if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length)
            {
                UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
                UserPrefs.currentEpisode += 1;
                UserPrefs.currentLevel = 0;
                UserPrefs.Save();
                LevelOfNextEp();
            }
            else
            {
                SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
                Application.LoadLevel("MenuScene");
            }
        }
        else
        {
            UserPrefs.currentLevel += 1;
            setMissionType();
            Resources.UnloadUnusedAssets();
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
            this.StartCoroutine(SingeltonBase<MenuManager>.Instance.LoadScene(0));
        }
    }
    /// <summary>
    /// Raises currentLevel without a cap, then opens vehicle selection when MenuManager reports
    /// that menu, or loads gameplay directly.
    /// </summary>
    private void LevelOfNextEp()
    {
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
    /// Acts only when currentLevel is 18 or more and another episode exists. It marks that episode
    /// unlocked, sets the current episode's count to 6 and the next one's to 1, then saves.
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
    /// Reads totalFoodPerLevel at [currentEpisode - 1, currentLevel], so NextLevel calls it after
    /// raising the level.
    /// </summary>
    void setMissionType()
    {
        Constants.currentLevelType = Constants.LevelType.HUMAN_KILLING;
        Variables.currentMissionCount = Constants.totalFoodPerLevel[UserPrefs.currentEpisode - 1, UserPrefs.currentLevel];
    }
    #endregion
}
