/*
 * Refreshes the player selection screen from UserPrefs: a lock overlay on each player button, a
 * buy panel for the selected player, and the coin total. Start runs all three once, and each is
 * public so it can be called again after the selection or the unlocks change. The buy panel offers
 * a coin price for players 1 and 2, and only the in-app unlock for any other locked player.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerBuyController : MonoBehaviour
{


    public GameObject[] playerButtons;
    public GameObject buyPanel;
    public Text playerPrice;
    public Text totalCoins;
    public Text playerUnlockText;
    public Image coinsSprite;
    private string coinsUnlockText; private string inAppUnlockText="Do you want to\npurchase\nall textures\nfor 0.99$?";

    // Use this for initialization
    void Start()
    {
        coinsUnlockText = "Purchase with\n   Coins:" + Constants.PLAYER_PRICES[UserPrefs.playerID] + "\nOR\nUnlock all $0.99";
        setButtonsStatus();
        setBuyPanel();
        setTotalCoins();
	}
	
    public void setButtonsStatus()
    {
        // Indexes playerButtons by the unlock array's length, so there must be at least that many
        // buttons in the same order; child 0 of each button is shown as the lock for locked
        // players.
        for (int i = 0; i < UserPrefs.playerUnlockArray.Length; i++)
        {

            if (UserPrefs.playerUnlockArray[i])
            {
                playerButtons[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            else playerButtons[i].transform.GetChild(0).gameObject.SetActive(true);
        }
    }


    public void setBuyPanel()
    {
        // Unlocked players hide the panel; players 1 and 2 rebuild the coin text from
        // PLAYER_PRICES and show the coin icon.
        if (UserPrefs.playerUnlockArray[UserPrefs.playerID])
        {
            buyPanel.SetActive(false);
        }
        else
            if (UserPrefs.playerID == 1)
            {
                coinsUnlockText = "Purchase with\n   Coins:" + Constants.PLAYER_PRICES[UserPrefs.playerID] + "\nOR\nUnlock all $0.99";
                buyPanel.SetActive(true);
                playerUnlockText.text = coinsUnlockText;
                coinsSprite.enabled = true;
            }
            else
                if (UserPrefs.playerID == 2)
                {
                    coinsUnlockText = "Purchase with\n   Coins:" + Constants.PLAYER_PRICES[UserPrefs.playerID] + "\nOR\nUnlock all $0.99";
                    buyPanel.SetActive(true);
                    playerUnlockText.text = coinsUnlockText;
                    coinsSprite.enabled = true;
                }

                else
                {
                    buyPanel.SetActive(true);
                    playerUnlockText.text = inAppUnlockText;
                    coinsSprite.enabled = false;
                }

    }


    public void setTotalCoins()
    {
        totalCoins.text = UserPrefs.totalCoins.ToString();

    }

   
}
