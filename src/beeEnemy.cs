/*
 * Drives one flying enemy. It picks a random skin at start, moves along its local x axis while
 * bobbing on a sine wave and plays a 24-frame sprite strip. It is removed past x -2, and a hit
 * from a green ball spawns an explosion and adds to the shared score.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class beeEnemy : MonoBehaviour
{
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public float framesPerSecond;
    float randomHeight;
    public float flyingSpeed;
    public float varies;
    public GameObject explosion;
    public Texture[] beeTexturesPack;

    public beeEnemy()
    {
        this.uvAnimationTileX = 24;
        this.uvAnimationTileY = 1;
        this.framesPerSecond = 10.0F;
    }

    public virtual void Start()
    {
        this.randomHeight = Random.Range(0.0F, 1.0F);
        // Needs at least one texture: on an empty array Range(0, 0) returns 0 and the index fails.
        Texture beePack = this.beeTexturesPack[Random.Range(0, this.beeTexturesPack.Length)];
        this.renderer.material.mainTexture = beePack;
        // The entries are cleared after the pick, so a later Start on this instance would find
        // only nulls.
        for (int beelooper = 0; beelooper <= this.beeTexturesPack.Length - 1; beelooper++)
        {
            this.beeTexturesPack[beelooper] = null;
        }
    }

    public virtual void Update()
    {
        this.transform.Translate(this.flyingSpeed*Time.deltaTime, 0.0F, 0.0F);
        // randomHeight (0 to 1) plus 1.5 plus a sine (-1 to 1) keeps y between 0.5 and 3.5.
        float newHeight = this.randomHeight + 1.5F + Mathf.Sin(Time.timeSinceLevelLoad/this.varies + Random.Range(-0.001F, 0.003F));
        Vector3 pos = this.transform.position;
        pos.y = newHeight;
        this.transform.position = pos;
        if ((this.transform.position.x < -2))
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
        // At 10 fps and 2.35 s the index is 23, giving offset (23/24, 0); at 2.4 s it wraps to
        // frame 0.
        int index = (int) (Time.time*this.framesPerSecond);
        index = index%(this.uvAnimationTileX*this.uvAnimationTileY);
        Vector2 size = new Vector2(1.0F/this.uvAnimationTileX, 1.0F/this.uvAnimationTileY);
        int uIndex = index%this.uvAnimationTileX;
        int vIndex = index/this.uvAnimationTileX;
        Vector2 offset = new Vector2((uIndex*size.x), (1.0F - size.y) - (vIndex*size.y));
        this.renderer.material.SetTextureOffset("_MainTex", offset);
        this.renderer.material.SetTextureScale("_MainTex", size);
    }

    public virtual void OnTriggerEnter(Collider incoming)
    {
        if (incoming.gameObject.tag == "greenBall")
        {
            // Destroy takes effect only after the current update, so the position is still
            // readable for the explosion.
            UnityEngine.Object.Destroy(this.gameObject);
            UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
            UnityEngine.Object.Destroy(incoming.gameObject);
            score.points += 10;
        }
        else if (incoming.gameObject.tag == "greenBallSpecial")
        {
            // A special ball survives the hit and scores 30 instead of 10.
            UnityEngine.Object.Destroy(this.gameObject);
            UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation);
            score.points += 30;
        }
    }

    public virtual void Main()
    {
    }
}
