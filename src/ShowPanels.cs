/*
 * Opens and closes menu panels by toggling their GameObjects, and each frame lets Escape close
 * open panels. The checks run one after another in the same frame while the key-down state holds,
 * so a single Escape press can close the music, options and market panels together.
 */
using UnityEngine;

public class ShowPanels : MonoBehaviour {

	public GameObject optionsPanel;
	public GameObject menuPanel;
	public GameObject info;
	public GameObject MusicPanel;
	public GameObject market;

	void Update()
	{

		// Info closes on Escape only when the music panel is not open; with both open, one press
		// closes just the music panel, because this check runs before the music panel closes.
		if (info.activeSelf && !MusicPanel.activeSelf)	{
			if (Input.GetKeyDown(KeyCode.Escape)) {
				info_cik();
			}
		}

		if (MusicPanel.activeSelf)	{
			if (Input.GetKeyDown(KeyCode.Escape)) {
				MuzikPanelCik();
			}
		}

		if (optionsPanel.activeSelf)	{
			if (Input.GetKeyDown(KeyCode.Escape)) {
				HideOptionsPanel();
			}
		}

		if (market.activeSelf)	{
			if (Input.GetKeyDown(KeyCode.Escape)) {
				MarketKapat();
			}
		}

	}

	public void ShowOptionsPanel()
	{
		optionsPanel.SetActive (true);
	}
	public void HideOptionsPanel()
	{
		optionsPanel.SetActive (false);
	}

	public void ShowMenu()
	{
		menuPanel.SetActive (true);
	}
	public void HideMenu()
	{
		menuPanel.SetActive (false);
	}


	public void info_gir()
	{
		info.SetActive (true);
	}
	public void info_cik()
	{
		info.SetActive (false);
	}


	public void MuzikPanelgir()
	{
		MusicPanel.SetActive (true);
	}
	public void MuzikPanelCik()
	{
		MusicPanel.SetActive (false);
	}

	public void MarketAc()
	{
		market.SetActive (true);
	}
	public void MarketKapat()
	{
		market.SetActive (false);
	}
}
