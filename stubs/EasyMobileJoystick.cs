// Stand-in for the on-screen joystick asset (not its code): only the pause flag that PauseResume sets.
using UnityEngine;

public class EasyMobileJoystick : MonoBehaviour
{
    public bool pause;
}
