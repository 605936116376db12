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
        int width = Screen.width;
        Rect pixelInset = this.guiTexture.pixelInset;
        float num;
        pixelInset.width = num = width;
        Rect rect;
        this.guiTexture.pixelInset = rect = pixelInset;
        int height = Screen.height;
        Rect rect2 = this.guiTexture.pixelInset;
        float num2;
        rect2.height = num2 = height;
        Rect rect3;
        this.guiTexture.pixelInset = rect3 = rect2;
        UnityEngine.Object.Destroy(this);
    }

    public virtual void Main()
    {
    }
}
