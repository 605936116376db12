/*
 * A click on this collider saves 6 under "SavedGamePlay 6", which opens level 7 in MenuLevelLock,
 * then loads "GamePlay 7".
 */
using System;
using UnityEngine;

[Serializable]
public class Level7_Unlocker : MonoBehaviour
{
    public Level7_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 6", 6);
        Debug.Log("SavedGamePlay 6= 6");
        Application.LoadLevel("GamePlay 7");
    }
    
    public virtual void Main()
    {
    }
}
