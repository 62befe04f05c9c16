/*
 * Drives the project's quality level from a slider. Start places the slider at the current level,
 * and each frame the slider value is rounded, applied as the quality level and described in
 * Turkish or English, chosen by the device language.
 */
using UnityEngine;
using UnityEngine.UI;

public class QualityLevel : MonoBehaviour {

	public Slider qualitySlider;
	public Text qualityText;
	// Use this for initialization
	void Start () {
		qualitySlider.value = QualitySettings.GetQualityLevel ();
	}

	void Update () {
		if (Application.systemLanguage == SystemLanguage.Turkish) {
			// Rounding lets a continuous slider pick whole levels, so a value of 2.6 applies level
			// 3.
			QualitySettings.SetQualityLevel (Mathf.RoundToInt (qualitySlider.value));
			// Labels exist for levels 0 through 5; any other level leaves the previous text in
			// place.
			switch (QualitySettings.GetQualityLevel ()) {
			case 0:
				qualityText.text = "Grafik: Çok Düşük(Gölge Yok)";
				break;
			case 1:
				qualityText.text = "Grafik: Düşük(Gölge Yok)";
				break;
			case 2:
				qualityText.text = "Grafik: Orta";
				break;
			case 3:
				qualityText.text = "Grafik: Yüksek";
				break;
			case 4:
				qualityText.text = "Grafik: Çok Yüksek";
				break;
			case 5:
				qualityText.text = "Grafik: Ultra";
				break;
			}
		} else {
			QualitySettings.SetQualityLevel (Mathf.RoundToInt (qualitySlider.value));
			switch (QualitySettings.GetQualityLevel ()) {
			case 0:
				qualityText.text = "Graphic Level: Very Low(No shadows)";
				break;
			case 1:
				qualityText.text = "Graphic Level: Low(No shadows)";
				break;
			case 2:
				qualityText.text = "Graphic Level: Normal";
				break;
			case 3:
				qualityText.text = "Graphic Level: High";
				break;
			case 4:
				qualityText.text = "Graphic Level: Very High";
				break;
			case 5:
				qualityText.text = "Graphic Level: Ultra";
				break;
			}
		}
	}
}
