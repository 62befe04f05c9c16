/*
 * Counts collected diamonds: touching an object tagged Elmas adds one to the static count, saves
 * it under ElmasSayisi, plays this object's audio and destroys the touched object. Start replaces
 * the initial 10 with the saved value, and the label shows the count every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerPrefabs : MonoBehaviour {

	public int Elmaslarin;
	public Text ElmaslarinText;
	public static int ElmasSayisi=10;


	// Use this for initialization
	void Start () {
		ElmasSayisi = PlayerPrefs.GetInt ("ElmasSayisi");
	}
	
	// Update is called once per frame
	void Update () {
		ElmaslarinText.text = "" + ElmasSayisi;
	}

	void OnTriggerEnter(Collider nesne){
		if(nesne.GetComponent<Collider>().tag == "Elmas")
		{
			ElmasSayisi += 1;
			PlayerPrefs.SetInt ("ElmasSayisi", ElmasSayisi);
			AudioSource ses = GetComponent<AudioSource>();
			ses.Play();
			Destroy(nesne.gameObject);
		}
	}
}
