using UnityEngine;

[System.Serializable]
public class bossBeehealthDisplay : MonoBehaviour {

	public GUITexture healthbar;
	public float width;
	public virtual void Start () {
	
	width=Screen.width/(4.562f);
	
	// build guiHolder bar
	float safer=width;
	Rect guiInset=guiTexture.pixelInset;
	guiInset.width=safer;
	guiTexture.pixelInset=guiInset;
	
	float newwidth=width/4;
	guiInset=guiTexture.pixelInset;
	guiInset.height=newwidth;
	guiTexture.pixelInset=guiInset;
	
	Rect barInset=healthbar.pixelInset;
	barInset.width=width;
	healthbar.pixelInset=barInset;
	
	newwidth=width/(4.3f);
	barInset=healthbar.pixelInset;
	barInset.height=newwidth;
	healthbar.pixelInset=barInset;
	
	safer=width/(5.752f);
	barInset=healthbar.pixelInset;
	barInset.x=safer;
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
	
	float newLength=0.0f;
	
	newLength=(bossBee.health)*(width/40);
	Rect barInset=healthbar.pixelInset;
	barInset.width=newLength;
	healthbar.pixelInset=barInset;
	}	
	}
}
