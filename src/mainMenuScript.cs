/*
 * Shows helpTexture full screen and loads the MainMenuMobile scene while displayLoading is set,
 * which it is from construction. It also reacts to finished touches by raycasting from cam and
 * acting on the hit object's name.
 */
using System;
using UnityEngine;

[Serializable]
public class mainMenuScript : MonoBehaviour
{
    public Camera cam;
    public Texture2D helpTexture;
    public bool displayLoading;

    public mainMenuScript() => this.displayLoading = true;
    
    public virtual void Update()
    {
        RaycastHit hit;
        for (int i = 0; i < Input.touchCount; i++)
        {
            Vector2 pos = Input.GetTouch(i).position;
            Ray ray;
            // Only touches that have ended count, so a tap acts on release; touches that hit
            // nothing are skipped.
            if (Input.GetTouch(i).phase == TouchPhase.Ended)
            {
                ray = this.cam.ScreenPointToRay(new Vector3(pos.x, pos.y, 0.0F));
                if (!Physics.Raycast(ray, out hit)) continue;
                // Setting the flag hands the scene change to OnGUI. Four other names open external
                // web pages.
                if (hit.transform.name == "MainMenuMobile") this.displayLoading = true;
                else if (hit.transform.name == "Exit") Application.Quit();
                if (hit.transform.name == "Menu") Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
                if (hit.transform.name == "credit") Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
                if (hit.transform.name == "facebook") Application.OpenURL("https://www.facebook.com/pages/examplegame/000000000000000");
                if (hit.transform.name == "twitter") Application.OpenURL("https://twitter.com/examplegame");
            }
        }
    }

    public virtual void OnGUI()
    {
        // OnGUI can run several times per frame, and while the flag is true each call draws the
        // image and requests the scene again.
        if (this.displayLoading)
        {
            GUI.DrawTexture(new Rect(0.0F, 0.0F, Screen.width, Screen.height), this.helpTexture);
            Application.LoadLevel("MainMenuMobile");
        }
    }

    public virtual void Main()
    {
    }
}
