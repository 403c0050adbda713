// Stand-in for the iTween animation library (not its code): MoveTo moves the target to "position"
// over "time" seconds, frame by frame; the other keys are not acted on.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 start, target;
    float time, elapsed;

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.start = target.transform.position;
        tween.target = (Vector3)args["position"];
        tween.time = Convert.ToSingle(args["time"]);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        transform.position = Vector3.Lerp(start, target, elapsed / time);
        if (elapsed >= time)
            Destroy(this);
    }
}
