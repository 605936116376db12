/*
 * A click on this collider saves 10 under "SavedGamePlay 10", which opens level 11 in
 * MenuLevelLock, then loads "GamePlay 11".
 */
using System;
using UnityEngine;

[Serializable]
public class Level11_Unlocker : MonoBehaviour
{
    public Level11_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 10", 10);
        Debug.Log("SavedGamePlay 10= 10");
        Application.LoadLevel("GamePlay 11");
    }
    
    public virtual void Main()
    {
    }
}
