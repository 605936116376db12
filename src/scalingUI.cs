using UnityEngine;

[System.Serializable]
public class scalingUI : MonoBehaviour {
	public GUITexture leftGui;
	public GUITexture rightGui;
	public virtual void Start () {
	
	float newWidth=Screen.width/6.25f;
	float safer=newWidth;
	Rect leftInset=leftGui.pixelInset;
	leftInset.width=safer;
	leftGui.pixelInset=leftInset;
	
	newWidth=Screen.width/6.25f;
	leftInset=leftGui.pixelInset;
	leftInset.height=(newWidth);
	leftGui.pixelInset=leftInset;
	
	safer=Screen.width/6.25f;
	Rect rightInset=rightGui.pixelInset;
	rightInset.width=safer;
	rightGui.pixelInset=rightInset;
	
	newWidth=Screen.width/6.25f;
	rightInset=rightGui.pixelInset;
	rightInset.height=(newWidth);
	rightGui.pixelInset=rightInset;
	
	
	safer=-Screen.width/6.25f;
	rightInset=rightGui.pixelInset;
	rightInset.x=safer;
	rightGui.pixelInset=rightInset;
	}
	
	public virtual void Update () {
	}
}
