/*
 * In the scene named acilismenu, sets the animator's Premium flag two seconds after start; menusec
 * loads the selectmenu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MenuSec : MonoBehaviour {

    public Animator animation;

    void Start()
    {
        if (Application.loadedLevelName == "acilismenu")
        {
            StartCoroutine(WaitForSeconds());
        }
    }

    public void menusec()
    {
		Application.LoadLevel ("selectmenu");
    }

    IEnumerator WaitForSeconds()
    {
		yield return new WaitForSeconds (2f);
		animation.SetBool ("Premium", true);
    }



}
