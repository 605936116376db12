/*
 * Wipes all PlayerPrefs data, level unlock keys included, as soon as the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteAllPrefs1 : MonoBehaviour
{
    public string Attention;

    public DeleteAllPrefs1() => this.Attention = string.Empty;
    
    public virtual void Start() => PlayerPrefs.DeleteAll();
    
    public virtual void Main()
    {
    }
}
