/*
 * Translates the in-level interface once at Start: the volume and pause labels, the loading text,
 * the title, and two hints about moving and looking around. It uses Turkish when the system
 * language is Turkish and English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class dil_pause : MonoBehaviour {

    public Text ses_ayar;
    public Text OyunDurdu;
    public Text Loading;
    public Text HardMaze;
    public Text Bilgi_Hrkt;
    public Text Bilgi_Kmra;


	 void Start () {
		// All six Text fields must be linked, or the first unlinked one throws and the labels
		// after it keep their scene text.
		if(Application.systemLanguage == SystemLanguage.Turkish)
        {
            ses_ayar.text = "Müzik Sesi";
            OyunDurdu.text = "Oyun Durduruldu";
            Loading.text = "Yükleniyor...";
            HardMaze.text = "ZOR LABIRENT";
            Bilgi_Hrkt.text = "Hareket etmek için burayı sürükleyin";
            Bilgi_Kmra.text = "Sağa ve sola bakmak için burayı sürükleyin";
        }
        else
        {
            ses_ayar.text = "Music Volume";
            OyunDurdu.text = "Game Paused";
            Loading.text = "Loading...";
            HardMaze.text = "HARD MAZE";
            Bilgi_Hrkt.text = "Press here to move";
            Bilgi_Kmra.text = "Press here to look around";

        }
	}
}
