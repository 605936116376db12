/*
 * Erases every PlayerPrefs key on start, including the saved level progress that MenuLevelLock
 * reads.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteAllPrefs : MonoBehaviour
{
    public string Attention;

    public DeleteAllPrefs() => this.Attention = string.Empty;
    
    public virtual void Start() => PlayerPrefs.DeleteAll();
    
    public virtual void Main()
    {
    }
}
