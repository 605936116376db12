/*
 * Drives a twelve-level select screen from saved progress. Main reads each "SavedGamePlay N"
 * PlayerPrefs value into levelReachedN. Each frame, Update turns those values into visible lock
 * overlays and active or inactive collider objects, then loads the scene for whichever level
 * collider a left click hits. Keys are written by the Level*_Unlocker scripts. Value N under key N
 * opens level N+1, level 1 is always open, and an absent key reads as 0.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLevelLock1 : MonoBehaviour
{
    /// <summary>
    /// Overlays marking a level as locked while active.
    /// </summary>
    public GameObject level1Locked;
    public GameObject level2Locked;
    public GameObject level3Locked;
    public GameObject level4Locked;
    public GameObject level5Locked;
    public GameObject level6Locked;
    public GameObject level7Locked;
    public GameObject level8Locked;
    public GameObject level9Locked;
    public GameObject level10Locked;
    public GameObject level11Locked;
    public GameObject level12Locked;
    /// <summary>
    /// Clickable objects, toggled opposite to the overlays; an inactive one cannot be hit by the
    /// click raycast.
    /// </summary>
    public GameObject level1Collider;
    public GameObject level2Collider;
    public GameObject level3Collider;
    public GameObject level4Collider;
    public GameObject level5Collider;
    public GameObject level6Collider;
    public GameObject level7Collider;
    public GameObject level8Collider;
    public GameObject level9Collider;
    public GameObject level10Collider;
    public GameObject level11Collider;
    public GameObject level12Collider;
    /// <summary>
    /// Saved progress values; levelReachedN governs level N+1, except that levelReached12 governs
    /// level 12 itself.
    /// </summary>
    public int levelReached1;
    public int levelReached2;
    public int levelReached3;
    public int levelReached4;
    public int levelReached5;
    public int levelReached6;
    public int levelReached7;
    public int levelReached8;
    public int levelReached9;
    public int levelReached10;
    public int levelReached11;
    public int levelReached12;

    public MenuLevelLock1()
    {
    }

    /// <summary>
    /// Runs every frame, so the states it sets win over changes made elsewhere. Any object used by
    /// a taken branch has to be assigned.
    /// </summary>
    public virtual void Update()
    {
        // Value 1 opens level 2; level 1 is opened either way.
        if (this.levelReached1 == 1)
        {
            this.level1Locked.SetActive(false);
            this.level1Collider.SetActive(true);
            this.level2Locked.SetActive(false);
            this.level2Collider.SetActive(true);
        }
        else if (this.levelReached1 == 0)
        {
            // Missing key: GetInt gives 0, so level 2 stays locked and only level 1 can be chosen.
            this.level1Locked.SetActive(false);
            this.level1Collider.SetActive(true);
            this.level2Locked.SetActive(true);
            this.level2Collider.SetActive(false);
        }
        // Same pattern from here on: value N opens level N+1, 0 locks it, and other values leave
        // it untouched. With keys 1 to 5 saved as 1 to 5 and the rest missing, levels 1 to 6 are
        // open and 7 to 12 locked.
        if (this.levelReached2 == 2)
        {
            this.level3Locked.SetActive(false);
            this.level3Collider.SetActive(true);
        }
        else if (this.levelReached2 == 0)
        {
            this.level3Locked.SetActive(true);
            this.level3Collider.SetActive(false);
        }
        if (this.levelReached3 == 3)
        {
            this.level4Locked.SetActive(false);
            this.level4Collider.SetActive(true);
        }
        else if (this.levelReached3 == 0)
        {
            this.level4Locked.SetActive(true);
            this.level4Collider.SetActive(false);
        }
        if (this.levelReached4 == 4)
        {
            this.level5Locked.SetActive(false);
            this.level5Collider.SetActive(true);
        }
        else if (this.levelReached4 == 0)
        {
            this.level5Locked.SetActive(true);
            this.level5Collider.SetActive(false);
        }
        if (this.levelReached5 == 5)
        {
            this.level6Locked.SetActive(false);
            this.level6Collider.SetActive(true);
        }
        else if (this.levelReached5 == 0)
        {
            this.level6Locked.SetActive(true);
            this.level6Collider.SetActive(false);
        }
        if (this.levelReached6 == 6)
        {
            this.level7Locked.SetActive(false);
            this.level7Collider.SetActive(true);
        }
        else if (this.levelReached6 == 0)
        {
            this.level7Locked.SetActive(true);
            this.level7Collider.SetActive(false);
        }
        if (this.levelReached7 == 7)
        {
            this.level8Locked.SetActive(false);
            this.level8Collider.SetActive(true);
        }
        else if (this.levelReached7 == 0)
        {
            this.level8Locked.SetActive(true);
            this.level8Collider.SetActive(false);
        }
        if (this.levelReached8 == 8)
        {
            this.level9Locked.SetActive(false);
            this.level9Collider.SetActive(true);
        }
        else if (this.levelReached8 == 0)
        {
            this.level9Locked.SetActive(true);
            this.level9Collider.SetActive(false);
        }
        if (this.levelReached9 == 9)
        {
            this.level10Locked.SetActive(false);
            this.level10Collider.SetActive(true);
        }
        else if (this.levelReached9 == 0)
        {
            this.level10Locked.SetActive(true);
            this.level10Collider.SetActive(false);
        }
        if (this.levelReached10 == 10)
        {
            this.level11Locked.SetActive(false);
            this.level11Collider.SetActive(true);
        }
        else if (this.levelReached10 == 0)
        {
            this.level11Locked.SetActive(true);
            this.level11Collider.SetActive(false);
        }
        // Level 12 is the target of this block and of the next one.
        if (this.levelReached11 == 11)
        {
            this.level12Locked.SetActive(false);
            this.level12Collider.SetActive(true);
        }
        else if (this.levelReached11 == 0)
        {
            this.level12Locked.SetActive(true);
            this.level12Collider.SetActive(false);
        }
        // Value 12 also opens level 12. This block runs after the levelReached11 block, so it wins
        // in the same frame: levelReached11 at 0 with levelReached12 at 12 leaves level 12 open.
        if (this.levelReached12 == 12)
        {
            this.level12Locked.SetActive(false);
            this.level12Collider.SetActive(true);
        }
        else if (this.levelReached12 == 0)
        {
        }
        // Left button only, on the frame it is pressed.
        if (Input.GetMouseButtonDown(0))
        {
            // Needs a camera tagged MainCamera for Camera.main.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Ignores anything more than 20 units away along the ray.
            if (Physics.Raycast(ray, out hit, 20.0F))
            {
                // The collider's GameObject name picks the scene, so those names must stay exactly
                // as written.
                if (hit.collider.name == "Level1Collider") Application.LoadLevel("GamePlay 1");
                if (hit.collider.name == "Level2Collider") Application.LoadLevel("GamePlay 2");
                if (hit.collider.name == "Level3Collider") Application.LoadLevel("GamePlay 3");
                if (hit.collider.name == "Level4Collider") Application.LoadLevel("GamePlay 4");
                if (hit.collider.name == "Level5Collider") Application.LoadLevel("GamePlay 5");
                if (hit.collider.name == "Level6Collider") Application.LoadLevel("GamePlay 6");
                if (hit.collider.name == "Level7Collider") Application.LoadLevel("GamePlay 7");
                if (hit.collider.name == "Level8Collider") Application.LoadLevel("GamePlay 8");
                if (hit.collider.name == "Level9Collider") Application.LoadLevel("GamePlay 9");
                if (hit.collider.name == "Level10Collider") Application.LoadLevel("GamePlay 10");
                if (hit.collider.name == "Level11Collider") Application.LoadLevel("GamePlay 11");
                if (hit.collider.name == "Level12Collider") Application.LoadLevel("GamePlay 12");
            }
        }
    }

    /// <summary>
    /// Supplies the values that Update reads; key N maps to levelReachedN for N from 1 to 12.
    /// </summary>
    public virtual void Main()
    {
        this.levelReached1 = PlayerPrefs.GetInt("SavedGamePlay 1");
        this.levelReached2 = PlayerPrefs.GetInt("SavedGamePlay 2");
        this.levelReached3 = PlayerPrefs.GetInt("SavedGamePlay 3");
        this.levelReached4 = PlayerPrefs.GetInt("SavedGamePlay 4");
        this.levelReached5 = PlayerPrefs.GetInt("SavedGamePlay 5");
        this.levelReached6 = PlayerPrefs.GetInt("SavedGamePlay 6");
        this.levelReached7 = PlayerPrefs.GetInt("SavedGamePlay 7");
        this.levelReached8 = PlayerPrefs.GetInt("SavedGamePlay 8");
        this.levelReached9 = PlayerPrefs.GetInt("SavedGamePlay 9");
        this.levelReached10 = PlayerPrefs.GetInt("SavedGamePlay 10");
        this.levelReached11 = PlayerPrefs.GetInt("SavedGamePlay 11");
        this.levelReached12 = PlayerPrefs.GetInt("SavedGamePlay 12");
    }
}
