/*
 * Handles the two answers to the rate-us prompt: yes opens the LevelRateUs menu, while no records
 * the prompt as answered, saves it and moves to level complete; either way the prompt destroys
 * itself.
 */
using UnityEngine;

public class RateUsConfirmationListener : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void onBtnYes()
    {
        Instantiate(Resources.Load("uGUIMenus/LevelRateUs"));
        Destroy(this.gameObject);
    }

    public void onBtnNo()
    {
        UserPrefs.isRatesUS = true;
        UserPrefs.Save();
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        Destroy(this.gameObject);
    }

}
