/*
 * A click on this collider saves 1 under "SavedGamePlay 1", which opens level 2 in MenuLevelLock,
 * then loads "GamePlay 2".
 */
using System;
using UnityEngine;

[Serializable]
public class Level1_Unlocker : MonoBehaviour
{
    public Level1_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 1", 1);
        Debug.Log("SavedGamePlay 1= 1");
        Application.LoadLevel("GamePlay 2");
    }
    
    public virtual void Main()
    {
    }
}
