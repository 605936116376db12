/*
 * Copies the text field's string into its own GUIText every frame; the whole object is removed on
 * screens narrower than 700 pixels.
 */
using UnityEngine;

[System.Serializable]
public class shadowScore : MonoBehaviour {
	
	public GUIText text;
	
	public virtual void Start () {
	if(Screen.width<700){
	Destroy(gameObject);
	}
	}
	
	public virtual void Update () {
	guiText.text=text.text;
	}
}
