using UnityEngine;

/// <summary>
/// Dresses the menu player in the texture of the chosen player.
/// </summary>
public class PlayerTextureHandler : MonoBehaviour
{
    public Texture[] textures;

    public void setTexture()
    {
        GetComponent<Renderer>().material.mainTexture = textures[UserPrefs.playerID];
    }
}
