/*
 * Stretches this object's GUITexture pixel inset to the full screen width and height once. It then
 * removes this component, not its GameObject, so the code never runs again.
 */
using System;
using UnityEngine;

[Serializable]
public class strechGuiTextureTofullScreen : MonoBehaviour
{
    public strechGuiTextureTofullScreen()
    {
    }

    public virtual void Start()
    {
        // Rect is a struct, so each edit is copied out, changed and written back.
        Rect widthInset = this.guiTexture.pixelInset;
        widthInset.width = Screen.width;
        this.guiTexture.pixelInset = widthInset;
        Rect heightInset = this.guiTexture.pixelInset;
        heightInset.height = Screen.height;
        this.guiTexture.pixelInset = heightInset;
        UnityEngine.Object.Destroy(this);
    }

    public virtual void Main()
    {
    }
}
