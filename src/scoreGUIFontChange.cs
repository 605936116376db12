/*
 * On screens narrower than 700 pixels, switches to the small font and material, then removes this
 * component.
 */
using UnityEngine;

[System.Serializable]
public class scoreGUIFontChange : MonoBehaviour {
	public Font smallFont;
	public Material smallFontMaterial;
	public virtual void Start () {
	if(Screen.width<700){
	guiText.font=smallFont;
	guiText.material=smallFontMaterial;
	}
	Destroy(this);
	}
}
