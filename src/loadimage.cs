/*
 * Decodes a TextAsset's image bytes into this object's material texture at start.
 */
using UnityEngine;

[System.Serializable]
public class loadimage : MonoBehaviour {
    public TextAsset imageTextAsset;

    public virtual void Start() {
        Texture2D texture = new Texture2D(4, 4);
        // LoadImage resizes the texture from 4x4 to the decoded image.
        texture.LoadImage(imageTextAsset.bytes);
        renderer.material.mainTexture = texture;
    }

    public virtual void Main() { }
}
