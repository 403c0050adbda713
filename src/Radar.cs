using UnityEngine;

/// <summary>
/// The minimap, which the screens switch off.
/// </summary>
public class Radar : MonoBehaviour
{
}
