/*
 * Reloads the current scene and sets the time scale back to 1 for a retry.
 */
using UnityEngine;

public class Tekrar : MonoBehaviour {
	public void Retry (){
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1f;
	}
}
