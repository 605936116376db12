/*
 * A click on this collider saves 7 under "SavedGamePlay 7", which opens level 8 in MenuLevelLock,
 * then loads "GamePlay 8".
 */
using System;
using UnityEngine;

[Serializable]
public class Level8_Unlocker : MonoBehaviour
{
    public Level8_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 7", 7);
        Debug.Log("SavedGamePlay 7= 7");
        Application.LoadLevel("GamePlay 8");
    }
    
    public virtual void Main()
    {
    }
}
