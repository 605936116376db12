/*
 * Shows the last run's score and the best score, first storing the last score as best when it is
 * higher; GetInt returns 0 for unset keys.
 */
using UnityEngine;

[System.Serializable]
public class displayScore : MonoBehaviour {
	public TextMesh presentScore;
	public TextMesh bestScore;
	public virtual void Start () {
	int currentscore=PlayerPrefs.GetInt("score");
	int highscore=PlayerPrefs.GetInt("bestScore");
	if(currentscore>highscore)
	{
	highscore=currentscore;
	PlayerPrefs.SetInt("bestScore",highscore);
	}
	presentScore.text="Score :"+currentscore;
	bestScore.text="Best Score :"+PlayerPrefs.GetInt("bestScore");
	}
	public virtual void Update(){
	}
}
