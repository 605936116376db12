/*
 * A click on this collider saves 5 under "SavedGamePlay 5", which opens level 6 in MenuLevelLock,
 * then loads "GamePlay 6".
 */
using System;
using UnityEngine;

[Serializable]
public class Level6_Unlocker : MonoBehaviour
{
    public Level6_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 5", 5);
        Debug.Log("SavedGamePlay 5= 5");
        Application.LoadLevel("GamePlay 6");
    }
    
    public virtual void Main()
    {
    }
}
