/*
 * Routes clicks from the selection menu's buttons by the sender's name. Back saves preferences,
 * resets the sound state, returns to the previous menu and moves the camera back; Play checks the
 * chosen player before advancing; Restore starts a store restore. Names that match no branch are
 * ignored.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SelectionMenuButtonHandler : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void onBtnClick(GameObject sender)
	{
		if (sender.name.Equals("btn_Back"))
		{
			GameObject buyPopup = GameObject.FindWithTag("BuyPopup");
			if (buyPopup != null)
			{
				Destroy(buyPopup);
			}
			// Preferences are saved before leaving the menu, so selections made here persist.
			UserPrefs.Save();
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.NONE);
			SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu();
			Hashtable hashtable = new Hashtable();
			hashtable.Add("time", 5);
			hashtable.Add("axis", "x");
			hashtable.Add("looktarget", GameObject.Find("Position01").transform.position);
			hashtable.Add("position", GameObject.Find("Position01").transform.position);
			// Over 5 time units, the camera moves to the Position01 marker while facing that same
			// point.
			iTween.MoveTo(GameObject.Find("Main Camera"), hashtable);
			GameObject.Find("MainMenuPlayer").GetComponentInChildren<PlayerTextureHandler>().setTexture();
		}
		else if (sender.name.Equals("btn_Play"))
		{
			// A locked player is replaced by index 0 before the next menu opens.
			if (!UserPrefs.playerUnlockArray[UserPrefs.playerID])
			{
				UserPrefs.playerID = 0;
			}
			if (GameObject.FindGameObjectWithTag("LevelThankyou"))
			{
				Destroy(GameObject.FindGameObjectWithTag("LevelThankyou"));
			}
			SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
			UserPrefs.Save();
		}
		else if (sender.name.Equals("btn_Restore") && !UserPrefs.playerUnlockArray[2])
		{
			// This branch runs only while unlock slot 2 is false; otherwise a Restore click does
			// nothing.
			Variables.isBtnRestoreSource = false;
			SingletonForScripts<StoreManager>.Instance.RestoreCompletedTransactions();
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Store");
		}
	}

	/// <summary>
	/// Hides the nothing-to-restore message by blanking its text and disabling its image.
	/// </summary>
	private void DisbaleIt()
	{
		GameObject.Find("NothingToRestoreText123").GetComponent<Text>().text = string.Empty;
		GameObject.Find("NothingtoRestoreImage").GetComponent<Image>().enabled = false;
	}
}
