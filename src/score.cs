/*
 * Holds the static run score; while timeScale exceeds 0.9, each invoke shows it, adds 0.02 plus
 * deltaTime, and loads targetLevelName once points pass targetScore.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour {

public static float points;
public int targetScore=2000;
public string targetLevelName="gameplay2";
public virtual void Start () {
points=0;
InvokeRepeating("update",0,0.01f);
}
public virtual void update(){
if(Time.timeScale > 0.9f){
guiText.text="SCORE : "+Mathf.RoundToInt(points)+"   ";
points+=0.02f+Time.deltaTime;

if(points>targetScore){
Application.LoadLevel(targetLevelName);
}
}
}
}
