/*
 * Acts on a click according to this GameObject's own name: playGame and Main load fixed scenes,
 * Exit quits, and Next, Levels and Play load targetLevelName (default "gameplay"). Any other name
 * does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class clickableButton : MonoBehaviour
{
    public string targetLevelName;

    public clickableButton() => this.targetLevelName = "gameplay";
    
    public virtual void OnMouseDown()
    {
        if (this.name == "playGame") Application.LoadLevel("GamePlay");
        if (this.name == "Main") Application.LoadLevel("MainMenuMobile");
        if (this.name == "Exit") Application.Quit();
        if (this.name == "Next") Application.LoadLevel(this.targetLevelName);
        if (this.name == "Levels") Application.LoadLevel(this.targetLevelName);
        if (this.name == "Play") Application.LoadLevel(this.targetLevelName);
    }

    public virtual void Main()
    {
    }
}
