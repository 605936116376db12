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
        GameObject gameObject;
        var y = UnityEngine.Random.Range(2.62F, 4F);
        Vector3 a = this.transform.position;
        float num;
        a.y = num = y;
        Vector3 vector;
        this.transform.position = vector = a;
        gameObject = (GameObject) UnityEngine.Object.Instantiate(this.prefab1, this.transform.position, this.transform.rotation);
        var y2 = 2.7F;
        Vector3 a2 = this.transform.position;
        float num2;
        a2.y = num2 = y2;
        Vector3 vector2;
        this.transform.position = vector2 = a2;
        var x = gameObject.transform.localScale.x*(UnityEngine.Random.Range(0, 2)*2 - 1);
        Vector3 a3 = gameObject.transform.localScale;
        float num4;
        a3.x = num4 = x;
        Vector3 vector4;
        gameObject.transform.localScale = vector4 = a3;
        var y3 = gameObject.transform.localScale.y*UnityEngine.Random.Range(1, 1);
        Vector3 a4 = gameObject.transform.localScale;
        float num6;
        a4.y = num6 = y3;
        Vector3 vector6;
        gameObject.transform.localScale = vector6 = a4;
    }

    public virtual void Main()
    {
    }
}
