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
        Rect pixelInset = this.guiTexture.pixelInset;
        pixelInset.width = Screen.width;
        this.guiTexture.pixelInset = pixelInset;
        Rect rect2 = this.guiTexture.pixelInset;
        rect2.height = Screen.height;
        this.guiTexture.pixelInset = rect2;
        UnityEngine.Object.Destroy(this);
    }

    public virtual void Main()
    {
    }
}
