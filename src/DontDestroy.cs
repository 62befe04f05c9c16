using UnityEngine;

public class DontDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Keeps this object alive when a new scene is loaded.
		DontDestroyOnLoad (this.gameObject);
	}
	
}
