using System;
using UnityEngine;

/// <summary>
/// Holds the screens' sprites, found by name ("sound-on", "sound-off").
/// </summary>
public class ReferenceScript : MonoBehaviour
{
    public Sprite[] sprites;

    public Sprite GetSprite(string name)
    {
        return Array.Find(sprites, sprite => sprite.name == name);
    }
}
