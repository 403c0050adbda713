using UnityEngine;

public class SubMenuManager : SingeltonBase<SubMenuManager>
{
    // Dims the game behind a popup.
    public GameObject background;

    public void EnableBackground()
    {
        background.SetActive(true);
    }
}
