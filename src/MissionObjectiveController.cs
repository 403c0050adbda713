/*
 * Shows how many missions remain and then fades the panel out. Five seconds after Start,
 * setStartFade sets a flag, and from then on Update starts FadeTo on the CanvasGroup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class MissionObjectiveController : MonoBehaviour
{
    public Text mission_objective_text;
    bool startFade;
    CanvasGroup canvasGroup;
	
    void Start()
    {
        if (UserPrefs.isSound)
        {
            SingeltonBase<SoundManager>.Instance.UnMuteMusic();
        }
        // A count of one is wrapped in single quotes, so 1 gives '1' Remaining while 3 gives 3
        // Remaining.
        if (Variables.currentMissionCount == 1)
        {
            mission_objective_text.text = "'" + Variables.currentMissionCount.ToString() + "' Remaining";
        }
        else mission_objective_text.text = Variables.currentMissionCount.ToString() + " Remaining";
        canvasGroup = GetComponent<CanvasGroup>();
        Invoke("setStartFade", 5);
    }

    void Update()
    {
        if (startFade)
        {
            StartCoroutine(FadeTo(0.0f, 6f));
        }
    }

   

    void setStartFade()
    {
        startFade = true;
    }

    IEnumerator FadeTo(float aValue, float aTime)
    {
        float t = 0.0f;
        // t runs from 0 to 1 over aTime seconds, and each step lerps from the current alpha rather
        // than the start value, so alpha drops faster than linearly.
        while (t < 1.0f)
        {
            float alpha = canvasGroup.alpha;
            alpha = Mathf.Lerp(alpha, aValue, t);
            canvasGroup.alpha = alpha;
            yield return null;
            t += Time.deltaTime / aTime;
        }
    }
}
