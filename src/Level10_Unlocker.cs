/*
 * A click on this collider saves 9 under "SavedGamePlay 9", which is what MenuLevelLock needs to
 * open level 10, then loads "GamePlay 10".
 */
using System;
using UnityEngine;

[Serializable]
public class Level10_Unlocker : MonoBehaviour
{
    public Level10_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 9", 9);
        Debug.Log("SavedGamePlay 9= 9");
        Application.LoadLevel("GamePlay 10");
    }
    
    public virtual void Main()
    {
    }
}
