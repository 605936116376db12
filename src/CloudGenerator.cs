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

    public virtual void Start() => this.InvokeRepeating("newOne", this.startDelay, this.instantiateSpeed);
    
    public virtual void newOne()
    {
        Vector3 a = this.transform.position;
        a.y = UnityEngine.Random.Range(2.62F, 4F);
        this.transform.position = a;
        GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(this.prefab1, this.transform.position, this.transform.rotation);
        Vector3 a2 = this.transform.position;
        a2.y = 2.7F;
        this.transform.position = a2;
        Vector3 a3 = gameObject.transform.localScale;
        a3.x = gameObject.transform.localScale.x*(UnityEngine.Random.Range(0, 2)*2 - 1);
        gameObject.transform.localScale = a3;
        Vector3 a4 = gameObject.transform.localScale;
        a4.y = gameObject.transform.localScale.y*UnityEngine.Random.Range(1, 1);
        gameObject.transform.localScale = a4;
    }

    public virtual void Main()
    {
    }
}
