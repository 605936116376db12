/*
 * Sizes a health bar and its holder from the screen width, then each frame shows both only while
 * bossBee.health is positive and scales the bar to that health out of 40.
 */
using UnityEngine;

[System.Serializable]
public class bossBeehealthDisplay : MonoBehaviour {

	public GUITexture healthbar;
	public float width;
	public virtual void Start () {
	
	// On a 1280-pixel screen this gives about 280.6, so the holder is 70.1 high and the bar is
	// 65.3 high, shifted 48.8 right.
	width=Screen.width/(4.562f);
	
	// build guiHolder bar
	Rect guiInset=guiTexture.pixelInset;
	guiInset.width=width;
	guiTexture.pixelInset=guiInset;
	
	guiInset=guiTexture.pixelInset;
	guiInset.height=width/4;
	guiTexture.pixelInset=guiInset;
	
	Rect barInset=healthbar.pixelInset;
	barInset.width=width;
	healthbar.pixelInset=barInset;
	
	barInset=healthbar.pixelInset;
	barInset.height=width/(4.3f);
	healthbar.pixelInset=barInset;
	
	barInset=healthbar.pixelInset;
	barInset.x=width/(5.752f);
	healthbar.pixelInset=barInset;
	
	bossBee.health=0;
	}
	
	public virtual void Update () {
	if(bossBee.health<=0)
	{Color guiColor=guiTexture.color;
	guiColor.a=0;
	guiTexture.color=guiColor;
	Color barColor=healthbar.color;
	barColor.a=0;
	healthbar.color=barColor;}
	else{
	
	Color guiColor=guiTexture.color;
	guiColor.a=1;
	guiTexture.color=guiColor;
	Color barColor=healthbar.color;
	barColor.a=1;
	healthbar.color=barColor;
	
	// Health 40 fills the full width; health 20 fills half.
	float newLength=(bossBee.health)*(width/40);
	Rect barInset=healthbar.pixelInset;
	barInset.width=newLength;
	healthbar.pixelInset=barInset;
	}	
	}
}
