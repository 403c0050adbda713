/*
 * Backs every button of the rate-us dialog, branching on the GameObject's name. Start makes the
 * Hud's CanvasGroup non-interactive, finds the stars panel and disables the camera's Radar. Never,
 * Later and Cancel log their choice, close the dialog and return to the LEVELCOMPLETE state, and
 * Never also records that the player declined. Review and the star buttons set isRatesUS, save,
 * and schedule RateUs 0.5 s later, which logs, opens the store page and closes the dialog.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class LevelRateUsListener : MonoBehaviour
{
    GameObject starsPanel;

    // Use this for initialization
    void Start()
    {
        #region Disabling Buttons in-between screens
        // Never, Later, Cancel and Review turn this back on in BtnOnClick.
        GameObject.Find("Hud").GetComponent<CanvasGroup>().interactable = false;
        #endregion
        
        starsPanel = GameObject.FindWithTag("StarsPanel");

        if (gameObject.name.Equals("btn_Never"))
        {
            SingeltonBase<SubMenuManager>.Instance.EnableBackground();
        }
        Camera.main.GetComponent<Radar>().enabled = false;
    }


    public void BtnOnClick()
    {
        if (name.Equals("btn_Never"))
        {
            GameObject.Find("Hud").GetComponent<CanvasGroup>().interactable = true;
            SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Never");
            Destroy(GameObject.FindWithTag("RateUs"));
            Variables.neverRateUs = true;
            UserPrefs.isRatesUS = true;
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        }
        else if (name.Equals("btn_Later"))
        {
            GameObject.Find("Hud").GetComponent<CanvasGroup>().interactable = true;
            SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Later");
            Destroy(GameObject.FindWithTag("RateUs"));
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        }
        else if (name.Equals("btn_Cancel"))
        {
            GameObject.Find("Hud").GetComponent<CanvasGroup>().interactable = true;
            SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Cancel");
            Destroy(GameObject.FindWithTag("RateUs"));
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        }
        else if (name.Equals("btn_Review"))
        {
            GameObject.Find("Hud").GetComponent<CanvasGroup>().interactable = true;
            Invoke("RateUs", 0.5f);
            UserPrefs.isRatesUS = true;
            UserPrefs.Save();
        }
        else
        {
            // For star buttons, the name's last character gives the count: a name ending in "4"
            // turns on toggles Image1 to Image4. GetNumericValue returns -1 for a non-digit, so
            // the loop then does nothing.
            string buttonName = gameObject.name;
            char lastChar = buttonName[buttonName.Length - 1];
            int count = (int)char.GetNumericValue(lastChar);
            for (int i = 1; i <= count; i++)
            {
                string s = "Image" + i.ToString();  
                // FindChild returns null for a missing child, and the GetComponent call would then
                // throw.
                starsPanel.transform.FindChild(s).gameObject.GetComponent<Toggle>().isOn = true;
            }
            // Invoke calls RateUs by its string name, leaving the lit stars on screen for 0.5 s
            // first.
            Invoke("RateUs", 0.5f);
            UserPrefs.isRatesUS = true;
            UserPrefs.Save();
        }
        
    }

    void RateUs()
    {
        SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Rate");
        if (UserPrefs.isAmazonBuild)
            Application.OpenURL("amzn://apps/android?p=com.brilaro.mountain.lion.rampage");
        else
            Application.OpenURL("market://details?id=com.brilaro.mountain.lion.rampage");

        UserPrefs.isRatesUS = true;
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        Destroy(GameObject.FindWithTag("RateUs"));
        Resources.UnloadUnusedAssets();
    }

    void sendRateUsCall()
    {
        Debug.Log("sendRateUsCall");
        Application.OpenURL("market://details?id=com.brilaro.mountain.lion.rampage");

    }
}
