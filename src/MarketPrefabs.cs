/*
 * Runs the character shop: it shows the saved diamond balance, sells and selects five characters,
 * grants an ad reward and displays the selected character. The balance lives in PlayerPrefs under
 * ElmasSayisi. Update copies it into marketElmasSayi each frame, and the buy methods read that
 * copy and write the new balance back. For each character N, the key krktrN marks ownership and
 * krktrSecN marks selection, and each buy method sets its own selection flag to 1 and the other
 * four to 0. Update also toggles the video button by ad load state, relabels owned items, hides
 * the result panels after a second and shows only the selected item's image.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class MarketPrefabs : MonoBehaviour {

	/// <summary>
	/// Copy of the saved ElmasSayisi, refreshed at the start of every Update, so the buy methods
	/// price against the value read in the last frame.
	/// </summary>
	public static int marketElmasSayi;
	public Text marketElmasText;

	public Text SatinAlindi0Text;
	public Text SatinAlindi1Text;
	public Text SatinAlindi2Text;
	public Text SatinAlindi3Text;
	public Text SatinAlindi4Text;

	public Text speed0;
	public Text speed1;
	public Text speed2;
	public Text speed3;
	public Text speed4;
	public Text satinAlindiText;
	public Text satinAlinamadiText;

	public RawImage item0Gameobj;
	public RawImage item1Gameobj;
	public RawImage item2Gameobj;
	public RawImage item3Gameobj;
	public RawImage item4Gameobj;

	public Texture itemAcikTexture;

	/// <summary>
	/// Result panels; Update hides each one about one second after it is shown.
	/// </summary>
	public GameObject satinAlindi;
	public GameObject satinAlinamadi;

	public GameObject videoButton;

	public admobRewarded admobReward;

	/// <summary>
	/// Mirrors whether the rewarded video is loaded; Update sets it every frame.
	/// </summary>
	public bool reklamYuklendi;

	// Use this for initialization
	void Start () {
		PlayerPrefs.GetInt ("krktrSec0");
		PlayerPrefs.GetInt ("krktrSec1");
		PlayerPrefs.GetInt ("krktrSec2");
		PlayerPrefs.GetInt ("krktrSec3");
		PlayerPrefs.GetInt ("krktrSec4");

		// Labels are Turkish only when the device language is Turkish; every other language gets
		// English.
		if (Application.systemLanguage == SystemLanguage.Turkish) {
			speed0.text = "Standart";
			speed1.text = "Hız: -";
			speed2.text = "Hız: +";
			speed3.text = "Hız: - -";
			speed4.text = "Hız: + +";
			satinAlindiText.text = "Satın Alma Başarılı.";
			satinAlinamadiText.text="Yeterli Para Yok :(";

		} else {
			speed0.text = "Default";
			speed1.text = "Speed: -";
			speed2.text = "Speed: +";
			speed3.text = "Speed: - -";
			speed4.text = "Speed: + +";
			satinAlindiText.text = "Item Purchased.";
			satinAlinamadiText.text="You Don't Have Enough Money :(";

		}
		// Asks for the first rewarded video; Update keeps retrying while none is loaded.
		admobReward.RequestRewardBasedVideo ();
	}

	/// <summary>
	/// Character 0 is free: any non-negative balance is saved back unchanged and ownership is
	/// recorded, then it becomes the only selected character. No success panel is shown here, and
	/// with a negative balance and no earlier ownership only the failure log runs.
	/// </summary>
	public void ParaEksilt0 (){

		if (marketElmasSayi>=0) {
			PlayerPrefs.SetInt ("ElmasSayisi", marketElmasSayi);
			PlayerPrefs.SetInt("krktr0",1);
			item0Gameobj.texture = itemAcikTexture;
			Debug.Log ("Alışveriş Başarıyla Tamamlandı..");
	
		} 
		if (PlayerPrefs.GetInt ("krktr0")==1) {
			
			PlayerPrefs.SetInt ("krktrSec0",1);
			PlayerPrefs.SetInt ("krktrSec1",0);
			PlayerPrefs.SetInt ("krktrSec2",0);
			PlayerPrefs.SetInt ("krktrSec3",0);
			PlayerPrefs.SetInt ("krktrSec4",0);
			Debug.Log ("Yeni Karakter Secildi(0)");

		}
		if (PlayerPrefs.GetInt ("krktr0")==0) {
			Debug.Log ("Satın alma başarısız (0)");

		}
	}


	/// <summary>
	/// Buys character 1 for 20 if it is not yet owned, then selects it if it is owned. Example:
	/// balance 25 and not owned saves 5, shows the success panel and selects 1; balance 15 saves
	/// nothing and shows the failure panel; if it is already owned, nothing is charged and it is
	/// only selected.
	/// </summary>
	public void ParaEksilt20 (){
		
		if (PlayerPrefs.GetInt ("krktr1")==0 && marketElmasSayi>=20) {
			PlayerPrefs.SetInt ("ElmasSayisi", marketElmasSayi-20);
			PlayerPrefs.SetInt("krktr1",1);
			satinAlindi.SetActive (true);
			Debug.Log ("Alışveriş Başarıyla Tamamlandı..");
			
		} 
		if (PlayerPrefs.GetInt ("krktr1")==1) {
			
			PlayerPrefs.SetInt ("krktrSec0",0);
			PlayerPrefs.SetInt ("krktrSec1",1);
			PlayerPrefs.SetInt ("krktrSec2",0);
			PlayerPrefs.SetInt ("krktrSec3",0);
			PlayerPrefs.SetInt ("krktrSec4",0);
			Debug.Log ("Yeni Karakter Secildi(1)");
			
		}
		if (PlayerPrefs.GetInt ("krktr1")==0) {
			satinAlinamadi.SetActive (true);
			Debug.Log ("Satın alma başarısız (20)");
			
		}
	}


	/// <summary>
	/// Same pattern as ParaEksilt20, for character 2 at a price of 30.
	/// </summary>
	public void ParaEksilt30 (){
		
		if (PlayerPrefs.GetInt ("krktr2")==0 && marketElmasSayi>=30) {
			PlayerPrefs.SetInt ("ElmasSayisi", marketElmasSayi-30);
			PlayerPrefs.SetInt("krktr2",1);
			satinAlindi.SetActive (true);
			Debug.Log ("Alışveriş Başarıyla Tamamlandı..");
			
		} 
		if (PlayerPrefs.GetInt ("krktr2")==1) {

			PlayerPrefs.SetInt ("krktrSec0",0);
			PlayerPrefs.SetInt ("krktrSec1",0);
			PlayerPrefs.SetInt ("krktrSec2",1);
			PlayerPrefs.SetInt ("krktrSec3",0);
			PlayerPrefs.SetInt ("krktrSec4",0);
			Debug.Log ("Yeni Karakter Secildi(2)");
			
		}
		if (PlayerPrefs.GetInt ("krktr2")==0) {
			satinAlinamadi.SetActive (true);
			Debug.Log ("Satın alım başarısız (30)");
			
		}
	}



	/// <summary>
	/// Same pattern as ParaEksilt20, for character 3 at a price of 80.
	/// </summary>
	public void ParaEksilt80 (){
		
		if (PlayerPrefs.GetInt ("krktr3")==0 && marketElmasSayi>=80) {
			PlayerPrefs.SetInt ("ElmasSayisi", marketElmasSayi-80);
			PlayerPrefs.SetInt("krktr3",1);
			satinAlindi.SetActive (true);
			Debug.Log ("Alışveriş Başarıyla Tamamlandı..");
			
		} 
		if (PlayerPrefs.GetInt ("krktr3")==1) {

			PlayerPrefs.SetInt ("krktrSec0",0);
			PlayerPrefs.SetInt ("krktrSec1",0);
			PlayerPrefs.SetInt ("krktrSec2",0);
			PlayerPrefs.SetInt ("krktrSec3",1);
			PlayerPrefs.SetInt ("krktrSec4",0);
			Debug.Log ("Yeni Karakter Secildi(3)");

			
		}
		if (PlayerPrefs.GetInt ("krktr3")==0) {
			satinAlinamadi.SetActive (true);
			Debug.Log ("Satın alım başarısız (80)");
		}
	}
	/// <summary>
	/// Same pattern as ParaEksilt20, for character 4 at a price of 100.
	/// </summary>
	public void ParaEksilt100 (){
		
		if (PlayerPrefs.GetInt ("krktr4")==0 && marketElmasSayi>=100) {
			PlayerPrefs.SetInt ("ElmasSayisi", marketElmasSayi-100);
			PlayerPrefs.SetInt("krktr4",1);
			satinAlindi.SetActive (true);
			Debug.Log ("Alışveriş Başarıyla Tamamlandı..");
			
		} 
		if (PlayerPrefs.GetInt ("krktr4")==1) {

			PlayerPrefs.SetInt ("krktrSec0",0);
			PlayerPrefs.SetInt ("krktrSec1",0);
			PlayerPrefs.SetInt ("krktrSec2",0);
			PlayerPrefs.SetInt ("krktrSec3",0);
			PlayerPrefs.SetInt ("krktrSec4",1);
			Debug.Log ("Yeni Karakter Secildi(4)");
			
		}
		if (PlayerPrefs.GetInt ("krktr4")==0) {
			satinAlinamadi.SetActive (true);
			Debug.Log ("Satın alım başarısız (100)");
			
		}
	}

	/// <summary>
	/// Adds 15 to the balance read in the last Update, so 40 is saved as 55.
	/// </summary>
	public void VideoOdul(){
		PlayerPrefs.SetInt ("ElmasSayisi", marketElmasSayi + 15);
		Debug.Log ("15 Elmas Ödül veildi");
	}

	// Update is called once per frame
	void Update () {
		// Reading the saved value each frame picks up what the buy and reward methods wrote,
		// starting on the next frame.
		marketElmasSayi = PlayerPrefs.GetInt ("ElmasSayisi");
		marketElmasText.text = marketElmasSayi.ToString ();

		if (admobReward.rewardBasedVideo.IsLoaded()) {
			reklamYuklendi = true;
			videoButton.SetActive (true);
		} else {
			reklamYuklendi = false;
			videoButton.SetActive (false);
			// While no ad is loaded, each frame starts another reklamYukle coroutine, and each of
			// them asks for a video two seconds later.
			StartCoroutine ("reklamYukle");
		}


		// Owned characters' buttons switch to Select; unowned ones keep the label set in the
		// scene.
		if (PlayerPrefs.GetInt ("krktr0")==1) {
			if (Application.systemLanguage == SystemLanguage.Turkish) {
				SatinAlindi0Text.text = "Seç";
			}else {
				SatinAlindi0Text.text = "Select";
			}
			}
		if (PlayerPrefs.GetInt ("krktr1")==1) {
			if (Application.systemLanguage == SystemLanguage.Turkish) {
				SatinAlindi1Text.text = "Seç";
			}else {
				SatinAlindi1Text.text = "Select";
			}
		}
		if (PlayerPrefs.GetInt ("krktr2")==1) {
			if (Application.systemLanguage == SystemLanguage.Turkish) {
				SatinAlindi2Text.text = "Seç";
			}else {
				SatinAlindi2Text.text = "Select";
			}
		}
		if (PlayerPrefs.GetInt ("krktr3")==1) {
			if (Application.systemLanguage == SystemLanguage.Turkish) {
				SatinAlindi3Text.text = "Seç";
			}else {
				SatinAlindi3Text.text = "Select";
			}
		}
		if (PlayerPrefs.GetInt ("krktr4")==1) {
			if (Application.systemLanguage == SystemLanguage.Turkish) {
				SatinAlindi4Text.text = "Seç";
			}else {
				SatinAlindi4Text.text = "Select";
			}
		}



		// With nothing owned, as on a fresh save, character 0 is granted and selected so the
		// player starts with a default character.
		if (PlayerPrefs.GetInt("krktr0")==0 && PlayerPrefs.GetInt("krktr1")==0 &&
		    PlayerPrefs.GetInt("krktr2")==0 && PlayerPrefs.GetInt("krktr3")==0 &&
			PlayerPrefs.GetInt("krktr4")==0) {
				PlayerPrefs.SetInt("krktr0", 1);
				PlayerPrefs.SetInt("krktrSec0", 1);
				Debug.Log ("Henüz birşey alınmamış");
			
		}

		// A coroutine is started on every frame the panel stays active; the first one to finish
		// hides the panel after one second.
		if (satinAlindi.activeSelf==true) {
			StartCoroutine ("waitForSecond");
	
		}
		if (satinAlinamadi.activeSelf==true) {
			StartCoroutine ("waitForSecondSatinAlinamadi");
			
		}



		// Only images whose selection flag is 1 are enabled, and they get itemAcikTexture.
		if (PlayerPrefs.GetInt("krktrSec0")==1) {
		item0Gameobj.enabled = true;
		item0Gameobj.texture = itemAcikTexture;
		}else {
			item0Gameobj.enabled = false;
		}
		if (PlayerPrefs.GetInt("krktrSec1")==1) {
			item1Gameobj.enabled = true;
			item1Gameobj.texture = itemAcikTexture;
		}else {
			item1Gameobj.enabled = false;
		}
		if (PlayerPrefs.GetInt("krktrSec2")==1) {
			item2Gameobj.enabled = true;
			item2Gameobj.texture = itemAcikTexture;
		}else {
			item2Gameobj.enabled = false;
		}
		if (PlayerPrefs.GetInt("krktrSec3")==1) {
			item3Gameobj.enabled = true;
			item3Gameobj.texture = itemAcikTexture;
		}else {
			item3Gameobj.enabled = false;
		}
		if (PlayerPrefs.GetInt("krktrSec4")==1) {
			item4Gameobj.enabled = true;
			item4Gameobj.texture = itemAcikTexture;
		}else {
			item4Gameobj.enabled = false;
		}

	}


	/// <summary>
	/// Retry delay before requesting a rewarded video again, started from Update.
	/// </summary>
	IEnumerator reklamYukle(){
		yield return new WaitForSeconds(2);
		admobReward.RequestRewardBasedVideo ();
	}


	IEnumerator waitForSecond(){
		yield return new WaitForSeconds (1f);
		satinAlindi.SetActive (false);
		Debug.Log ("Satin alindi yazi  kapat");
	}

	IEnumerator waitForSecondSatinAlinamadi(){
		yield return new WaitForSeconds (1f);
		satinAlinamadi.SetActive (false);
		Debug.Log ("Satin alinamadi yazi kapat");
	}

}
