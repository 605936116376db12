/*
 * Spawns a copy of prefab1 at this object's position and rotation every instantiateSpeed seconds
 * (default 1), starting startDelay seconds (default 3) after Start; InvokeRepeating finds newOne
 * by name.
 */
using System;
using UnityEngine;

[Serializable]
public class PrefabGenerator : MonoBehaviour
{
    public GameObject prefab1;
    public float instantiateSpeed;
    public float startDelay;

    public PrefabGenerator()
    {
        instantiateSpeed = 1.0F;
        startDelay = 3.0F;
    }

    public virtual void Start() => this.InvokeRepeating("newOne", this.startDelay, this.instantiateSpeed);

    public virtual void newOne() => UnityEngine.Object.Instantiate(this.prefab1, this.transform.position, this.transform.rotation);

    public virtual void Main()
    {
    }
}
