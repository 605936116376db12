/*
 * A click on this collider saves 2 under "SavedGamePlay 2", which opens level 3 in MenuLevelLock,
 * then loads "GamePlay 3".
 */
using System;
using UnityEngine;

[Serializable]
public class Level3_Unlocker : MonoBehaviour
{
    public Level3_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 2", 2);
        Debug.Log("SavedGamePlay 2= 2");
        Application.LoadLevel("GamePlay 3");
    }
    
    public virtual void Main()
    {
    }
}
