using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// resumeGame must undo exactly what pauseGame sets, flag for flag.
/// </summary>
public class PauseResume : MonoBehaviour
{

    /*btn_pause = Drag btn_pause button Gameobject */
    public GameObject btn_pause;
    /*btn_Camera = Drag btn_Camera button Gameobject */
    public GameObject btn_Camera;
    /*btn_attack = Drag btn_attack button Gameobject */
    public GameObject btn_attack;

    EasyMobileJoystick joyStick;

    // Use this for initialization
    void Start()
    {
        // Needs an object tagged Joystick with an EasyMobileJoystick in the scene; pause and
        // resume both use joyStick.
        joyStick = GameObject.FindWithTag("Joystick").GetComponent<EasyMobileJoystick>();
    }

    public void pauseGame()//called when pause button is pressed
    {
        HornAlert.gamePaused = true;
        // Turning off raycast blocking as well stops the pause and camera buttons from taking
        // touches while paused; btn_attack is left unchanged.
        btn_pause.GetComponent<CanvasGroup>().interactable = false;
        btn_pause.GetComponent<CanvasGroup>().blocksRaycasts = false;
        btn_Camera.GetComponent<CanvasGroup>().interactable = false;
        btn_Camera.GetComponent<CanvasGroup>().blocksRaycasts = false;
        joyStick.pause = true;              
        Variables.isPaused = true;
    }

    public void resumeGame()//called when resume button is pressed
    {
        HornAlert.gamePaused = false;
        btn_pause.GetComponent<CanvasGroup>().interactable = true;
        btn_pause.GetComponent<CanvasGroup>().blocksRaycasts = true;
        btn_Camera.GetComponent<CanvasGroup>().interactable = true;
        btn_Camera.GetComponent<CanvasGroup>().blocksRaycasts = true;
        joyStick.pause = false;
        Variables.isPaused = false;
    }
}
