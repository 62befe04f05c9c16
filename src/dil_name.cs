/*
 * Sets the texts of the title, info, credits, music, options, volume and pause labels once at
 * Start. It uses Turkish when the system language is Turkish and English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class dil_name : MonoBehaviour {

    public Text isim;
    public Text infoisim;
    public Text About_Text;
    public Text Music;
    public Text Options;
    public Text ses_ayar;
    public Text OyunDurdu;

	void Start () {
		// All seven Text fields must be linked in the Inspector. An unlinked one throws here and
		// leaves the labels after it unchanged.
		if(Application.systemLanguage == SystemLanguage.Turkish)
        {
            isim.text = "Zor Labirent";
            infoisim.text = "Zor Labirent";
            About_Text.text = "Tasarim & Programlama:\nAlex Doe\n\nBluefin Works";
            Music.text = "Müzikler:";
            Options.text = "Ayarlar";
            ses_ayar.text = "Müzik Sesi";
            OyunDurdu.text = "Oyun Durduruldu";
        }
        else
        {
            isim.text = "Hard Maze";
            infoisim.text = "Hard Maze";
            About_Text.text = "Design & Programming:\nAlex Doe\n\nBluefin Works";
            Music.text = "Musics:";
            Options.text = "Options";
            ses_ayar.text = "Music Volume";
            OyunDurdu.text = "Game Paused";
        }
	}
}
