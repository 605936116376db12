/*
 * Spawns prefab1 at this object's position and rotation every instantiateSpeed seconds, starting
 * after startDelay seconds.
 */
using UnityEngine;

[System.Serializable]
public class enemyGenerator : MonoBehaviour {
	
	public GameObject prefab1;
	public float instantiateSpeed=1;
	public float startDelay=3;
	public float destroyAfter=10;
	
	public virtual void Start () {
	InvokeRepeating("newOne",startDelay,instantiateSpeed);
	}
	public virtual void newOne () {
	Instantiate(prefab1,transform.position,transform.rotation);
	}
}
