/*
 * Runs the boss: it shows a randomly picked skin, fires fireballs on a timer, steps through a
 * sprite-sheet each frame, and loses health when green balls enter its trigger. health is static,
 * so bossBeehealthDisplay reads the same value to size its bar, and hits add to the shared
 * score.points.
 */
using UnityEngine;

[System.Serializable]
public class bossBee : MonoBehaviour {
	public int uvAnimationTileX = 24;
	public int uvAnimationTileY = 1;
	public float framesPerSecond = 10.0f;
	private float randomHeight;
	public float varies;
	public GameObject fireball;
	public GameObject explosion;
	
	public static int health;
	
	public Texture[] beeTexturesPack;
	
	public virtual void Start() {
	health=40;
	// First fireball after 1 second, then one every 2 seconds.
	InvokeRepeating("shootFireball",1,2);  
	randomHeight=Random.Range(0,1.0f);
	
	Texture loadTex=beeTexturesPack[Random.Range(0,beeTexturesPack.Length)];
	
	renderer.material.mainTexture=loadTex;  
		// The slots are cleared only after the chosen texture is already on the material.
		for(int x=0;x<=beeTexturesPack.Length-1;x++){
		beeTexturesPack[x]=null;
		}  
	
	}
	public virtual void shootFireball () {
	
	// The spawn point is fixed in world space, not relative to the boss; only y varies, between
	// 1.18 and 2.28.
	Vector3 spawnVector = new Vector3(7.06f,Random.Range(1.18f, 2.28f),0);  
	Instantiate(fireball, spawnVector, Quaternion.identity);
	
	}
	public virtual void Update () {
	
	if(health<=0){
	Destroy(gameObject);
	// Destroy takes effect at the end of the frame, so transform.position is still readable here.
	Instantiate(explosion,transform.position,transform.rotation);
	}
	
	    // Calculate index
	    int index = (int)(Time.time * framesPerSecond);
	    // repeat when exhausting all frames
	    index = index % (uvAnimationTileX * uvAnimationTileY);
	
	    // Size of every tile
	    Vector2 size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
	
	    // split into horizontal and vertical index
	    int uIndex = index % uvAnimationTileX;
	    int vIndex = index / uvAnimationTileX;
	
	    // build offset
	    // v coordinate is the bottom of the image in opengl so we need to invert.
	    Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
	
	    // Example with 24x1 tiles at 10 fps: Time.time 3.05 gives index 30 % 24 = 6, size (1/24,
	    // 1) and offset (0.25, 0).
	    renderer.material.SetTextureOffset ("_MainTex", offset);
	    renderer.material.SetTextureScale  ("_MainTex", size);
	
	}
	
	public virtual void OnTriggerEnter(Collider incoming){
	if(incoming.gameObject.tag=="greenBall"){
	Instantiate(explosion,transform.position,Quaternion.identity);
	Destroy(incoming.gameObject);
	score.points+=10;
	health-=1;
	// Lerp clamps t to 0..1, so once Time.time reaches 1 this sets plain white.
	renderer.material.color=Color.Lerp(Color.red,Color.white,Time.time);
	}
	else if(incoming.gameObject.tag=="greenBallSpecial"){
	Instantiate(explosion,transform.position,Quaternion.identity);
	Destroy(incoming.gameObject);
	score.points+=30;
	// The special ball is not destroyed here; it costs 2 health and gives 30 points.
	health-=2;
	}
	}
}
