/*
 * Only animates: it picks enemyTex by a rounded float counter that wraps to 0 once it passes
 * runSize, so indices 0..runSize must exist.
 */
using UnityEngine;

[System.Serializable]
public class fire111 : MonoBehaviour {
	
	public Texture[] enemyTex;
	public float animationSpeed;
	public int runSize;
	private float frame=0;
	public virtual void Update () {playAnimation();}
	
	public virtual void playAnimation(){
	renderer.material.mainTexture =enemyTex[Mathf.RoundToInt (frame)];
	frame+=animationSpeed*Time.deltaTime;
	if(frame>runSize){
	frame=0;
	}
	}
}
