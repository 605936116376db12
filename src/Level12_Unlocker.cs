/*
 * A click on this collider saves 11 under "SavedGamePlay 11", which opens level 12 in
 * MenuLevelLock, then loads "GamePlay 12".
 */
using System;
using UnityEngine;

[Serializable]
public class Level12_Unlocker : MonoBehaviour
{
    public Level12_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 11", 11);
        Debug.Log("SavedGamePlay 11= 11");
        Application.LoadLevel("GamePlay 12");
    }
    
    public virtual void Main()
    {
    }
}
