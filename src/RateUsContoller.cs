using UnityEngine;

public class RateUsContoller : MonoBehaviour
{
    GameObject filledStarsPanel;
    GameObject emptyStarsPanel;
    // Use this for initialization
    void Start()
    {
        filledStarsPanel = GameObject.Find("FilledStars");
        emptyStarsPanel = GameObject.Find("EmptyStars");
    }

    // Update is called once per frame
    void Update()
    {
    }
    //---------------------------------------------------------------
    //-------- Function to handle the button click on button ---------
    //---------------1-5 star,Image sprite change
    public void BtnOnClick()
    {

        // The last character of the button name gives the star count, so a name ending in "3"
        // lights Image1 to Image3. A non-digit gives -1, and then neither loop runs.
        int number = (int)char.GetNumericValue(name[name.Length - 1]);

        //fill the stars
        for (int i = 1; i <= number; i++)
        {
            string tagFilled = "Image" + i.ToString();
            filledStarsPanel.transform.FindChild(tagFilled).gameObject.SetActive(true);
        }

        //empty the stars
        for (int j = 1; j <= number; j++)
        {
            string tagEmpty = "Image" + j.ToString();
            emptyStarsPanel.transform.FindChild(tagEmpty).gameObject.SetActive(false);
        }

      

        // Gives the filled stars half a second on screen before the store opens.
        Invoke("RateUs", 0.5f);
        Variables.neverRateUs = true;


    }

    // called after a 0.5 second delay
    void RateUs()
    {
        SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Rate");
        // google play url is different and  amazon url link is different.

        if (UserPrefs.isAmazonBuild)
        {
            Application.OpenURL("amzn://apps/android?p=com.brilaro.mountain.lion.rampage");
        }
        else
        {
            Application.OpenURL("market://details?id=com.brilaro.mountain.lion.rampage");
        
        }

        UserPrefs.isRatesUS = true;
        // The RateUs tag marks the whole panel; UnloadUnusedAssets then frees what it used.
        Destroy(GameObject.FindWithTag("RateUs"));
        Resources.UnloadUnusedAssets();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELCOMPLETE);

    }


    void sendRateUsCall()
    {
        Debug.Log("sendRateUsCall");
        Application.OpenURL("market://details?id=com.brilaro.mountain.lion.rampage");
    }

}
