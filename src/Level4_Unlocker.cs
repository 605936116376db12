/*
 * A click on this collider saves 3 under "SavedGamePlay 3", which opens level 4 in MenuLevelLock,
 * then loads "GamePlay 4".
 */
using System;
using UnityEngine;

[Serializable]
public class Level4_Unlocker : MonoBehaviour
{
    public Level4_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 3", 3);
        Debug.Log("SavedGamePlay 3= 3");
        Application.LoadLevel("GamePlay 4");
    }
    
    public virtual void Main()
    {
    }
}
