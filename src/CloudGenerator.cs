/*
 * Periodically spawns copies of prefab1 at a random height. The spawner moves itself to that
 * height, creates the copy there and then settles back to y 2.7. Each copy is mirrored
 * horizontally at random.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class CloudGenerator : MonoBehaviour
{
    public GameObject prefab1;
    public float instantiateSpeed;
    public float startDelay;

    public CloudGenerator()
    {
        instantiateSpeed = 1.0F;
        startDelay = 3.0F;
    }

    /// <summary>
    /// Unity finds newOne by name, first after startDelay seconds (3 by default) and then every
    /// instantiateSpeed seconds (1), so renaming the method stops spawning.
    /// </summary>
    public virtual void Start() => this.InvokeRepeating("newOne", this.startDelay, this.instantiateSpeed);
    
    public virtual void newOne()
    {
        Vector3 position = this.transform.position;
        // The float Range includes both ends, so the spawn height lies between 2.62 and 4.
        position.y = Random.Range(2.62F, 4F);
        this.transform.position = position;
        GameObject cloud = (GameObject) UnityEngine.Object.Instantiate(this.prefab1, this.transform.position, this.transform.rotation);
        Vector3 restPosition = this.transform.position;
        restPosition.y = 2.7F;
        this.transform.position = restPosition;
        Vector3 flippedScale = cloud.transform.localScale;
        // Integer Range(0, 2) returns 0 or 1, so the factor is -1 or 1: a 0 mirrors the copy and a
        // 1 leaves it as it is.
        flippedScale.x = cloud.transform.localScale.x*(Random.Range(0, 2)*2 - 1);
        cloud.transform.localScale = flippedScale;
        Vector3 heightScale = cloud.transform.localScale;
        heightScale.y = cloud.transform.localScale.y*Random.Range(1, 1);
        cloud.transform.localScale = heightScale;
    }

    public virtual void Main()
    {
    }
}
