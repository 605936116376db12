/*
 * Scrolls the main texture of this object's material diagonally by setting its offset each frame
 * to elapsed time times each axis speed; at 3 s with the default 0.5 the offset is (1.5, 1.5).
 */
using System;
using UnityEngine;

[Serializable]
public class ScrollUV : MonoBehaviour
{
    public float scrollSpeed_X;
    public float scrollSpeed_Y;

    public ScrollUV()
    {
        scrollSpeed_X = 0.5F;
        scrollSpeed_Y = 0.5F;
    }

    public virtual void Update()
    {
        float x = Time.time*this.scrollSpeed_X;
        float y = Time.time*this.scrollSpeed_Y;
        this.renderer.material.mainTextureOffset = new Vector2(x, y);
    }

    public virtual void Main()
    {
    }
}
