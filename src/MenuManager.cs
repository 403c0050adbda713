using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The menus in order; the shown one is the current one.
/// </summary>
public class MenuManager : SingeltonBase<MenuManager>
{
    public bool isVehicleMenuPresent;
    public GameObject[] menus;

    public void SwitchNextMenu()
    {
        SwitchMenu(1);
    }

    public void SwitchPreviousMenu()
    {
        SwitchMenu(-1);
    }

    void SwitchMenu(int step)
    {
        int current = Array.FindIndex(menus, menu => menu.activeSelf);
        menus[current].SetActive(false);
        menus[current + step].SetActive(true);
    }

    /// <summary>
    /// Waits one frame, so that the loading overlay shows, then loads the scene of that build index.
    /// </summary>
    public IEnumerator LoadScene(int index)
    {
        yield return null;
        Application.LoadLevel(index);
    }
}
