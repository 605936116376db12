/*
 * Spawns a weighted random ground tile at its own position on a timer, replacing a tile5 pick with
 * tile1 once two tile5 picks have been counted.
 */
using UnityEngine;

[System.Serializable]
public class groundTileGenerator : MonoBehaviour {
	
	public GameObject tile1;
	public GameObject tile2;
	public GameObject tile3;
	public GameObject tile4;
	public GameObject tile5;
	public GameObject tile6;
	
	private GameObject generatedTile;
	
	public float instantiateSpeed=1;
	public float startDelay=3;
	private int emptyCount=0;
	
	public virtual void Start () {
	InvokeRepeating("newOne",startDelay,instantiateSpeed);
	}
	public virtual void newOne () {
	// The integer Range excludes 12, so pick is 0..11: tile1 is 4 in 12, tile2 3 in 12, tile5 2 in
	// 12, tile3 and tile4 1 each; 0 matches no case and reuses the previous tile.
	int pick=Mathf.RoundToInt(Random.Range(0,12));
	switch(pick){
	case 1:
	generatedTile=tile1;
	break;
	case 2:
	generatedTile=tile2;
	break;
	case 3:
	generatedTile=tile1;
	break;
	case 4:
	generatedTile=tile2;
	break;
	case 5:
	generatedTile=tile1;
	break;
	case 6:
	generatedTile=tile2;
	break;
	case 7:
	generatedTile=tile1;
	break;
	case 8:
	generatedTile=tile3;
	break;
	case 9:
	generatedTile=tile4;
	break;
	case 10:
	generatedTile=tile5;
	emptyCount++;
	break;
	case 11:
	generatedTile=tile5;
	emptyCount++;
	break;
	}
	
	// Other tiles do not reset the count, so the second tile5 since the last reset becomes tile1.
	if(emptyCount>=2){
	generatedTile=tile1;
	emptyCount=0;
	}
	Instantiate(generatedTile,transform.position,transform.rotation);
	
	}
}
