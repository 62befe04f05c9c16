/*
 * Drives a level-select screen of twenty slots and loads a chosen level once it is unlocked. Start
 * paints each slot from the PlayerPrefs flags that LevelFinish writes. Slot index i reflects key
 * lvl_(i+1): it gets the open sprite and a label when the flag is 1, and the lock sprite with an
 * empty label otherwise. LevelAc takes a scene name and repeats the same check before loading, so
 * it refuses a level that Start draws as locked. The slots form two runs of ten, lvl_1 to lvl_10
 * and lvl_11 to lvl_20, and the first level of each run needs no flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelKilitSistemi : MonoBehaviour {

    /// <summary>
    /// Sprite shown on a slot whose level is locked.
    /// </summary>
    public Sprite kilittexture;
    /// <summary>
    /// Sprite shown on a slot whose level can be played.
    /// </summary>
    public Sprite aciktexture;
    /// <summary>
    /// Slot images indexed from 0, so Leveller[i] stands for scene lvl_(i+1). Start writes indices
    /// 0 to 19, so the array needs at least twenty entries or it throws an index error.
    /// </summary>
    public Image[] Leveller;
    /// <summary>
    /// Slot labels, indexed the same way as Leveller and likewise needing at least twenty entries.
    /// </summary>
    public Text[] Levelsayilari;

	void Start () {
	    // PlayerPrefs.GetInt returns 0 for a key that was never set, so on a first run this test
	    // passes and slot 0 shows open as Level 1. If lvl_1 holds any other value, slot 0 keeps
	    // the sprite and text it has in the scene.
	    if(PlayerPrefs.GetInt("lvl_1")==0)
        {
            Leveller[0].sprite = aciktexture;
            Levelsayilari[0].text = "Level 1";
        }
        // From here on, each level needs its flag to be exactly 1. For example, after lvl_1 is
        // finished the key lvl_2 is 1 and slot 1 shows the open sprite with Level 2; before that
        // it shows the lock sprite.
        if (PlayerPrefs.GetInt("lvl_2") == 1)
        {
            Leveller[1].sprite = aciktexture;
            Levelsayilari[1].text = "Level 2";
        }
        else
        {
            // A locked slot gets the lock sprite, and its number is hidden by clearing the label.
            Leveller[1].sprite = kilittexture;
            Levelsayilari[1].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_3") == 1)
        {
            Leveller[2].sprite = aciktexture;
            Levelsayilari[2].text = "Level 3";
        }
        else
        {
            Leveller[2].sprite = kilittexture;
            Levelsayilari[2].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_4") == 1)
        {
            Leveller[3].sprite = aciktexture;
            Levelsayilari[3].text = "Level 4";
        }
        else
        {
            Leveller[3].sprite = kilittexture;
            Levelsayilari[3].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_5") == 1)
        {
            Leveller[4].sprite = aciktexture;
            Levelsayilari[4].text = "Level 5";
        }
        else
        {
            Leveller[4].sprite = kilittexture;
            Levelsayilari[4].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_6") == 1)
        {
            Leveller[5].sprite = aciktexture;
            Levelsayilari[5].text = "Level 6";
        }
        else
        {
            Leveller[5].sprite = kilittexture;
            Levelsayilari[5].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_7") == 1)
        {
            Leveller[6].sprite = aciktexture;
            Levelsayilari[6].text = "Level 7";
        }
        else
        {
            Leveller[6].sprite = kilittexture;
            Levelsayilari[6].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_8") == 1)
        {
            // Setting the text before the sprite here changes nothing; the two assignments are
            // independent.
            Levelsayilari[7].text = "Level 8";
            Leveller[7].sprite = aciktexture;
        }
        else
        {
            Leveller[7].sprite = kilittexture;
            Levelsayilari[7].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_9") == 1)
        {
            Leveller[8].sprite = aciktexture;
            Levelsayilari[8].text = "Level 9";
        }
        else
        {
            Leveller[8].sprite = kilittexture;
            Levelsayilari[8].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_10") == 1)
        {
            Levelsayilari[9].text = "Level 10";
            Leveller[9].sprite = aciktexture;
        }
        else
        {
            Leveller[9].sprite = kilittexture;
            Levelsayilari[9].text = "";
        }
        // Slot 10 starts the second run of ten and, like slot 0, opens when its key reads 0, which
        // includes a key never set.
        if (PlayerPrefs.GetInt("lvl_11") == 0)
        {
            Leveller[10].sprite = aciktexture;
            // Labels in the second run restart at 1, so slot 10 shows Level 1 while standing for
            // scene lvl_11.
            Levelsayilari[10].text = "Level 1";
        }
        if (PlayerPrefs.GetInt("lvl_12") == 1)
        {
            Leveller[11].sprite = aciktexture;
            // In general, slot i from 11 to 19 shows Level i-9. For example, key lvl_15 set to 1
            // gives slot 14 the open sprite and the text Level 5.
            Levelsayilari[11].text = "Level 2";
        }
        else
        {
            Leveller[11].sprite = kilittexture;
            Levelsayilari[11].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_13") == 1)
        {
            Leveller[12].sprite = aciktexture;
            Levelsayilari[12].text = "Level 3";
        }
        else
        {
            Leveller[12].sprite = kilittexture;
            Levelsayilari[12].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_14") == 1)
        {
            Leveller[13].sprite = aciktexture;
            Levelsayilari[13].text = "Level 4";
        }
        else
        {
            Leveller[13].sprite = kilittexture;
            Levelsayilari[13].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_15") == 1)
        {
            Leveller[14].sprite = aciktexture;
            Levelsayilari[14].text = "Level 5";
        }
        else
        {
            Leveller[14].sprite = kilittexture;
            Levelsayilari[14].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_16") == 1)
        {
            Leveller[15].sprite = aciktexture;
            Levelsayilari[15].text = "Level 6";
        }
        else
        {
            Leveller[15].sprite = kilittexture;
            Levelsayilari[15].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_17") == 1)
        {
            Leveller[16].sprite = aciktexture;
            Levelsayilari[16].text = "Level 7";
        }
        else
        {
            Leveller[16].sprite = kilittexture;
            Levelsayilari[16].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_18") == 1)
        {
            Leveller[17].sprite = aciktexture;
            Levelsayilari[17].text = "Level 8";
        }
        else
        {
            Leveller[17].sprite = kilittexture;
            Levelsayilari[17].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_19") == 1)
        {
            Leveller[18].sprite = aciktexture;
            Levelsayilari[18].text = "Level 9";
        }
        else
        {
            Leveller[18].sprite = kilittexture;
            Levelsayilari[18].text = "";
        }
        if (PlayerPrefs.GetInt("lvl_20") == 1)
        {
            Leveller[19].sprite = aciktexture;
            Levelsayilari[19].text = "Level 10";
        }
        else
        {
            Leveller[19].sprite = kilittexture;
            Levelsayilari[19].text = "";
        }
    }
	
    /// <summary>
    /// Loads the scene named by kacincilevel when it is one of lvl_1 to lvl_20 and unlocked. The
    /// name must match exactly, and any other string does nothing, not even a log. It is public
    /// with one string parameter, so a UI button event can call it with the scene name.
    /// </summary>
    public void LevelAc(string kacincilevel)
    {
        // The first level of each run, lvl_1 here and lvl_11 below, loads with no PlayerPrefs
        // check.
        if(kacincilevel=="lvl_1")
        {
            Application.LoadLevel(kacincilevel);
            // Time scale is set back to 1 after the load request, so the new level runs at normal
            // speed even if time was slowed or stopped, for example set to 0, before this call.
            Time.timeScale = 1;
        }
        if(kacincilevel=="lvl_2")
        {
            // This is the rule Start uses to draw the slot: the flag must be exactly 1, so a slot
            // shown locked cannot be loaded here.
            if(PlayerPrefs.GetInt("lvl_2")==1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                // A locked level is only logged; the scene and the time scale stay as they are.
                // For example, LevelAc with lvl_13 while that key is still 0 logs this and
                // returns.
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_3")
        {
            if (PlayerPrefs.GetInt("lvl_3") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_4")
        {
            if (PlayerPrefs.GetInt("lvl_4") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_5")
        {
            if (PlayerPrefs.GetInt("lvl_5") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_6")
        {
            if (PlayerPrefs.GetInt("lvl_6") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_7")
        {
            if (PlayerPrefs.GetInt("lvl_7") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_8")
        {
            if (PlayerPrefs.GetInt("lvl_8") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_9")
        {
            if (PlayerPrefs.GetInt("lvl_9") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_10")
        {
            if (PlayerPrefs.GetInt("lvl_10") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        // lvl_11 loads without reading its key, as lvl_1 does.
        if (kacincilevel == "lvl_11")
        {
            Application.LoadLevel(kacincilevel);
            Time.timeScale = 1;
        }
        if (kacincilevel == "lvl_12")
        {
            if (PlayerPrefs.GetInt("lvl_12") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_13")
        {
            if (PlayerPrefs.GetInt("lvl_13") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_14")
        {
            if (PlayerPrefs.GetInt("lvl_14") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_15")
        {
            if (PlayerPrefs.GetInt("lvl_15") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_16")
        {
            if (PlayerPrefs.GetInt("lvl_16") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_17")
        {
            if (PlayerPrefs.GetInt("lvl_17") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_18")
        {
            if (PlayerPrefs.GetInt("lvl_18") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_19")
        {
            if (PlayerPrefs.GetInt("lvl_19") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
        if (kacincilevel == "lvl_20")
        {
            if (PlayerPrefs.GetInt("lvl_20") == 1)
            {
                Application.LoadLevel(kacincilevel);
                Time.timeScale = 1;
            }
            else
            {
                Debug.Log("Level Locked!");
            }
        }
    }
}
