/*
 * Moves the player from a finished level to the next one when a collider tagged karakter enters
 * this object's trigger. The current scene name picks the step: lvl_1 to lvl_19 each unlock and
 * load the next numbered level, and lvl_20 goes to an end scene whose name depends on the system
 * language. Each step first stores 1 under the next level's PlayerPrefs key, which
 * LevelKilitSistemi reads to show that level as open and to let LevelAc load it. It then shows the
 * loading screen and requests the scene.
 */
using UnityEngine;

public class LevelFinish : MonoBehaviour {

    /// <summary>
    /// Loading overlay, kept inactive until a level is finished; it must be linked in the
    /// Inspector, since every step activates it.
    /// </summary>
    public GameObject LoadingScreen;
    /// <summary>
    /// Unity calls this when another collider enters this object's trigger collider, so this object
    /// needs a collider marked as trigger, and one of the two objects needs a Rigidbody.
    /// </summary>
    void OnTriggerEnter(Collider temas)
    {
        // Only an object tagged karakter counts; anything else entering the trigger is ignored.
        if(temas.gameObject.tag=="karakter")
        {
            Debug.Log("Kapı Temas");
            // Each block compares the loaded scene name with one level and, on a match, unlocks
            // and loads its successor. In a scene outside lvl_1 to lvl_20 no block matches, so
            // touching the trigger there only logs.
            if (Application.loadedLevelName == "lvl_1")
            {
                // For example, finishing lvl_1 writes lvl_2 = 1, after which the level menu shows
                // slot index 1 open with the text Level 2.
                PlayerPrefs.SetInt("lvl_2", 1);
                // Activated before the load request, so the overlay is on screen while the next
                // scene loads.
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_2");
            }
            if (Application.loadedLevelName == "lvl_2")
            {
                PlayerPrefs.SetInt("lvl_3", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_3");
            }
            if (Application.loadedLevelName == "lvl_3")
            {
                PlayerPrefs.SetInt("lvl_4", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_4");
            }
            if (Application.loadedLevelName == "lvl_4")
            {
                PlayerPrefs.SetInt("lvl_5", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_5");
            }
            if (Application.loadedLevelName == "lvl_5")
            {
                PlayerPrefs.SetInt("lvl_6", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_6");
            }
            if (Application.loadedLevelName == "lvl_6")
            {
                PlayerPrefs.SetInt("lvl_7", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_7");
            }
            if (Application.loadedLevelName == "lvl_7")
            {
                PlayerPrefs.SetInt("lvl_8", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_8");
            }
            if (Application.loadedLevelName == "lvl_8")
            {
                PlayerPrefs.SetInt("lvl_9", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_9");
            }
            if (Application.loadedLevelName == "lvl_9")
            {
                PlayerPrefs.SetInt("lvl_10", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_10");
            }
            if (Application.loadedLevelName == "lvl_10")
            {
                PlayerPrefs.SetInt("lvl_11", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_11");
            }
            if (Application.loadedLevelName == "lvl_11")
            {
                PlayerPrefs.SetInt("lvl_12", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_12");
            }
            if (Application.loadedLevelName == "lvl_12")
            {
                PlayerPrefs.SetInt("lvl_13", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_13");
            }
            if (Application.loadedLevelName == "lvl_13")
            {
                PlayerPrefs.SetInt("lvl_14", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_14");
            }
            if (Application.loadedLevelName == "lvl_14")
            {
                PlayerPrefs.SetInt("lvl_15", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_15");
            }
            if (Application.loadedLevelName == "lvl_15")
            {
                PlayerPrefs.SetInt("lvl_16", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_16");
            }
            if (Application.loadedLevelName == "lvl_16")
            {
                PlayerPrefs.SetInt("lvl_17", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_17");
            }
            if (Application.loadedLevelName == "lvl_17")
            {
                PlayerPrefs.SetInt("lvl_18", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_18");
            }
            if (Application.loadedLevelName == "lvl_18")
            {
                PlayerPrefs.SetInt("lvl_19", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_19");
            }
            if (Application.loadedLevelName == "lvl_19")
            {
                PlayerPrefs.SetInt("lvl_20", 1);
                LoadingScreen.SetActive(true);
                Application.LoadLevel("lvl_20");
            }

            // After the last level the end scene is chosen by language: Turkish loads the scene
            // Bitti and any other language loads Finish. Both paths set lvl_21 to 1 first.
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                if (Application.loadedLevelName == "lvl_20")
                {
                    PlayerPrefs.SetInt("lvl_21", 1);
                    LoadingScreen.SetActive(true);
                    Application.LoadLevel("Bitti");
                }
            }
            else
            {
                if (Application.loadedLevelName == "lvl_20")
                {
                    PlayerPrefs.SetInt("lvl_21", 1);
                    LoadingScreen.SetActive(true);
                    Application.LoadLevel("Finish");
                }
            }
        }
    }
    
}
