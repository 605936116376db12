/*
 * At startup, makes both GUI textures squares of Screen.width/6.25, 160 pixels on a 1000-pixel
 * screen, and sets the right one's x inset to minus that width so it extends left of its anchor.
 */
using UnityEngine;

[System.Serializable]
public class scalingUI : MonoBehaviour {
	public GUITexture leftGui;
	public GUITexture rightGui;
	public virtual void Start () {
	
	Rect leftInset=leftGui.pixelInset;
	leftInset.width=Screen.width/6.25f;
	leftGui.pixelInset=leftInset;
	
	leftInset=leftGui.pixelInset;
	leftInset.height=Screen.width/6.25f;
	leftGui.pixelInset=leftInset;
	
	Rect rightInset=rightGui.pixelInset;
	rightInset.width=Screen.width/6.25f;
	rightGui.pixelInset=rightInset;
	
	rightInset=rightGui.pixelInset;
	rightInset.height=Screen.width/6.25f;
	rightGui.pixelInset=rightInset;
	
	
	rightInset=rightGui.pixelInset;
	rightInset.x=-Screen.width/6.25f;
	rightGui.pixelInset=rightInset;
	}
	
	public virtual void Update () {
	}
}
