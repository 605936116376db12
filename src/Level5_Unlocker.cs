/*
 * A click on this collider saves 4 under "SavedGamePlay 4", which opens level 5 in MenuLevelLock,
 * then loads "GamePlay 5".
 */
using System;
using UnityEngine;

[Serializable]
public class Level5_Unlocker : MonoBehaviour
{
    public Level5_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 4", 4);
        Debug.Log("SavedGamePlay 4= 4");
        Application.LoadLevel("GamePlay 5");
    }
    
    public virtual void Main()
    {
    }
}
