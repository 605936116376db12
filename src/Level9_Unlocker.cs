/*
 * A click on this collider saves 8 under "SavedGamePlay 8", which opens level 9 in MenuLevelLock,
 * then loads "GamePlay 9".
 */
using System;
using UnityEngine;

[Serializable]
public class Level9_Unlocker : MonoBehaviour
{
    public Level9_Unlocker()
    {
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("SavedGamePlay 8", 8);
        Debug.Log("SavedGamePlay 8= 8");
        Application.LoadLevel("GamePlay 9");
    }
    
    public virtual void Main()
    {
    }
}
