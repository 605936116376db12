/*
 * Drives the player: run and jump animation, touch and keyboard jumping and shooting, a timed
 * shield, enemy damage and death. Update ramps Time.timeScale and applies the shield state, then
 * calls PlayerUpdate only while the static health is positive; collisions and triggers change
 * health, jumpCount and isShield in between. On death it stores score.points under the score key
 * that displayScore reads, then loads the scores scene.
 */
using UnityEngine;

[System.Serializable]
public class playerScript : MonoBehaviour {
	public Texture[] playerRunTex;
	public Texture[] jumpTex;
	private float frame=0;
	public float animationSpeed;
	
	public float jumpHeight = 22;
	public bool collided;
	
	private bool jump;
	private bool shoot;
	
	public GameObject greenBall;
	public GameObject shieldBall;
	private GameObject shootBall;
	
	private float lastShotTime=0.0f;
	private float lastJumpTime=0.0f;
	
	public static int health=3;
	public Texture healthTex;
	
	private int jumpCount=0;
	public bool jumpAnimation;
	private bool death;
	private bool onlyOnce;
	
	public Transform arrowTransform;
	public GUITexture jumpGui;
	public GUITexture shootGui;
	public Texture jumpGlow;
	public Texture shootGlow;
	public Texture jumpNormal;
	public Texture shootNormal;
	
	public GameObject explosion;
	public GameObject explosionShield;
	
	
	public bool isShield=false;
	public MeshRenderer sheildRender;
	
	public int numberOfShoots=3;
	public GameObject hurtPrefab;
	public virtual void Start () {
	health=3;
	Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}
	
	public virtual void Update () {
	// For example the scale is 1.5 after 400 seconds; timeSinceLevelLoad is scaled time, so the
	// ramp itself speeds up.
	Time.timeScale=1+(Time.timeSinceLevelLoad/800);
	sheildRender.enabled=isShield;
	
	// With the shield on, each press fires four shieldBall shots; without it, one greenBall, and
	// the shield mesh is shrunk to zero.
	if(isShield){
	shootBall=shieldBall;
	numberOfShoots=4;
	}
	else{
	shootBall=greenBall;
	numberOfShoots=1;
	sheildRender.transform.localScale=Vector3.zero;
	}
	
		// onlyOnce limits the death sequence to one run, since health stays at or below zero
		// afterwards.
		if(health<=0 && !onlyOnce){
		onlyOnce=true;
		deathAnimation();
		Invoke("destroyCollider",1);
		Invoke("restart",2.8f);
		Vector3 deathPosition=transform.position;
		deathPosition.z=-2.5f;
		transform.position=deathPosition;
		death=true;
		PlayerPrefs.SetInt("score",Mathf.RoundToInt(score.points));
		Time.timeScale=1;
		}
	if(health>0)
	{PlayerUpdate();}
	else{
	transform.Rotate(0,3,0);}
	}
	
	public virtual void PlayerUpdate(){
	//player does animation
	
	if(transform.position.y < 2){
	playRun();
	
	}
	else{
	playJump();
	}
	
	
	if(Input.touchCount >0){
	for(int i=0;i<Input.touchCount;i++){
	Touch touch=Input.touches[i];
	//for jump start
	if (jumpGui.HitTest(touch.position) && Input.touches[i].phase==TouchPhase.Began)
	{jumpGui.texture=jumpGlow;
	
	// jumpCount 0 or 1 passes, so at most two jumps happen before a ground collision resets it;
	// successive jumps need 0.1 s between them.
	if(Time.timeSinceLevelLoad-lastJumpTime >0.1f && transform.position.y<3.6f && jumpCount<=1){
			rigidbody.AddForce(Vector3.up*jumpHeight);
			lastJumpTime=Time.timeSinceLevelLoad;
			
			jumpCount+=1;
		}
		else{
		jumpGui.texture=jumpNormal;
		}
		//for jump end
	}
	//for shoot
	else if(shootGui.HitTest(touch.position) && Input.touches[i].phase==TouchPhase.Began){
	
	// 0.1 is always overwritten: touch fire waits 0.5 s with the shield and 0.3 s without it.
	float rate=0.1f;
	if(isShield){
	rate=0.5f;
	}
	else{
	rate=0.3f;
	}
	shootGui.texture=shootGlow;
	if(Time.timeSinceLevelLoad-lastShotTime >rate){
	for(int k=0;k<numberOfShoots;k++){
	// Shots fan out 3 degrees apart, so four shots point at 0, -3, -6 and -9 degrees; the arrow is
	// rotated back after each one.
	arrowTransform.Rotate(0,-k*3,0);
	
	GameObject shot=(GameObject)Instantiate(shootBall,arrowTransform.position,arrowTransform.rotation);
	
	arrowTransform.Rotate(0,k*3,0);
	
	Destroy(shot,3);
	
	}
						audio.Play();
						
						lastShotTime=Time.timeSinceLevelLoad;
						}
	}
	else{
						// Any touch that is not a new press on either button resets both button
						// textures.
						jumpGui.texture=jumpNormal;
						shootGui.texture=shootNormal;
						}
	}
	}
	
	// jump if pressed for pc only
	if(Input.GetKeyDown(KeyCode.Space)){
	// The keyboard jump uses a 0.03 s gap instead of 0.1 s, with the same height and two-jump
	// limit.
	if(transform.position.y<3.6f && jumpCount<=1 && Time.timeSinceLevelLoad-lastJumpTime >0.03f){
	rigidbody.AddForce(Vector3.up*jumpHeight);
	
	jumpCount+=1;
	lastJumpTime=Time.timeSinceLevelLoad;
	}
	}
	// jump end for pc
	
	
	// for pc only // fire start
	if(Input.GetKeyDown(KeyCode.E)){
	// Keyboard fire waits 0.5 s with the shield and 0.1 s without it, and spreads shots 6 degrees
	// apart: 0, -6, -12 and -18.
	float rate1=0.1f;
	if(isShield){
	rate1=0.5f;
	}	
	else{
	rate1=0.1f;
	}
	
		if(Time.timeSinceLevelLoad-lastShotTime >rate1){
		for(int j=0;j<numberOfShoots;j++){
		arrowTransform.Rotate(0,-j*6,0);
		Instantiate(shootBall,arrowTransform.position,arrowTransform.rotation);
		arrowTransform.Rotate(0,j*6,0);
		audio.Play();
		}
		lastShotTime=Time.timeSinceLevelLoad;
		}
		}
	// for pc only // fire end
	
	
	
	if(Input.GetKeyDown(KeyCode.Escape)){
	Application.LoadLevel("MainMenuMobile");
	}
	
	
	}
	
	public virtual void disableRun(){
	jumpAnimation=false;
	}
	
	public virtual void playRun(){
transform.localScale=new Vector3(0.2f,0.2f,0.2f);

	// Wrapping before the read keeps the rounded index inside the array; run and jump share frame,
	// so the count carries over between them.
	if(frame > playerRunTex.Length-1 ){
	frame = 0;
	}
	renderer.material.mainTexture =playerRunTex[Mathf.RoundToInt (frame)];
	frame+=animationSpeed*Time.deltaTime;
	}
	public virtual void playJump(){
	transform.localScale=new Vector3(0.2f,0.2f,0.2f);
	frame+=animationSpeed*Time.deltaTime;
	if(frame > jumpTex.Length-1 ){
	frame = 0;
	}
	renderer.material.mainTexture =jumpTex[Mathf.RoundToInt (frame)];
	}
	
	
	
	public virtual void OnTriggerEnter (Collider incoming) {
	if(incoming.gameObject.tag == "life")
	{Destroy(incoming.gameObject);
	// Health rises only while it is at most 5, so pickups cap it at 6.
	if(health<=5)
	{health+=1;}
	Instantiate(explosion,incoming.transform.position,Quaternion.identity);
	}
	else if(incoming.gameObject.tag == "deathHole")
	{health=-1;}
	else if(incoming.gameObject.tag == "enemy"){
	Instantiate(explosionShield,transform.position,transform.rotation);
	Destroy(incoming.gameObject);
	// Enemy contact always destroys the enemy; health loss and the one-second hurt overlay happen
	// only without the shield.
	if(!isShield){
	health-=1;
	
	GameObject hurt=(GameObject)Instantiate(hurtPrefab);
	Destroy(hurt,1);
	Debug.Log("hurtIs generated");
	
	}
	}
	}
	
	public virtual void FixedUpdate(){
	// Any height above 3.9 is set back to 3.8.
	if(transform.position.y> 3.9f){
	Vector3 clampedPosition=transform.position;
	clampedPosition.y=3.8f;
	transform.position=clampedPosition;
	}
	}
	
	public virtual void OnCollisionEnter(Collision incoming){
	if(incoming.gameObject.tag == "enemy"){
	Instantiate(explosionShield,transform.position,transform.rotation);
	Destroy(incoming.gameObject);
	
	if(!isShield){
	health-=1;
	GameObject hurt=(GameObject)Instantiate(hurtPrefab);
	Destroy(hurt,1);
	}
	}
	else if(incoming.gameObject.tag == "shield"){
		isShield=true;
		// Cancelling first means a second pickup restarts the 20-second timer, so an earlier
		// shieldOff cannot end the shield early.
		CancelInvoke("shieldOff");
		
	Invoke("shieldOff",20);
	Destroy(incoming.gameObject);
	}
	else if(incoming.gameObject.tag == "ground"){
	jumpCount=0;
	}
	}
	
	public virtual void restart(){
	Application.LoadLevel("scores");
	}
	public virtual void destroyCollider(){
	// Invoked 1 second after death, so the body stops colliding with anything.
	collider.enabled=false;
	}
	
	
	public virtual void deathAnimation () {
	rigidbody.AddForce(Vector3.up*jumpHeight*1.2f);
	}
	
	public virtual void shieldOff(){
	isShield=false;
	}
	
	
	public virtual void OnGUI(){
		for(int i=1;i<=health;i++)
		{
		// Draws one icon per health point from the right edge: on a 960-pixel screen newHeight1 is
		// 120, icons are 40 pixels, and icon i starts at x = 960 - 40i.
		int newHeight1=Screen.width/8;
		GUI.DrawTexture(new Rect(Screen.width-((i)*(newHeight1)/3),(Screen.height/60)	,(newHeight1/3),newHeight1/3),healthTex,ScaleMode.StretchToFill,true,10f);
		}
		
		}

}
