/*
 * Calls Rotate with all angles set to zero each frame, so the orientation stays unchanged.
 */
using UnityEngine;

[System.Serializable]
public class rotateSun : MonoBehaviour {
	public virtual void Update () {
	transform.Rotate(0,0,0);
	}
}
