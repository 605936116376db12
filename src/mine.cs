/*
 * Animates through enemyTex, moves along local x at runSpeed, and is destroyed past x = -2; only a
 * special green ball or a shield collision destroys it, each adding 30 points.
 */
using UnityEngine;

[System.Serializable]
public class mine : MonoBehaviour {
	public Texture[] enemyTex;
	public float animationSpeed;
	public int runSize;
	private float frame=0;
	public float runSpeed;
	public float varies;
	public GameObject explosion;
	public virtual void Update () {
	playAnimation();
	transform.Translate(runSpeed*Time.deltaTime,0,0);
	if(transform.position.x< -2.0f){
	Destroy(gameObject);
	}
	}
	public virtual void playAnimation(){
	renderer.material.mainTexture =enemyTex[Mathf.RoundToInt (frame)];
	frame+=animationSpeed*Time.deltaTime;
	if(frame>runSize){
	frame=0;
	}
	}
	public virtual void OnCollisionEnter (Collision incoming) {
	// An ordinary greenBall matches neither branch and leaves the mine intact.
	if(incoming.gameObject.tag == "greenBallSpecial"){
	Destroy(gameObject);
	Instantiate(explosion,transform.position,transform.rotation);
	score.points+=30;
	}
	else if(incoming.gameObject.tag == "shield"){
	Destroy(gameObject);
	Instantiate(explosion,transform.position,transform.rotation);
	score.points+=30;
	}
	}
}
