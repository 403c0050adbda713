// Stand-in for the ad network (not its SDK): no ad is shown; the request is only logged.
using UnityEngine;

public class AdsManager : SingeltonBase<AdsManager>
{
    public void ShowMopubAdOnLevelEnd()
    {
        Debug.Log("AdsManager: level-end ad requested; no ad network here, none shown");
    }
}
