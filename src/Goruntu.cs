/*
 * Shows the current quality level index as a label; the BACK button loads the menu scene.
 */
using System;
using UnityEngine;
[Serializable]
public class Goruntu : MonoBehaviour
{
    public virtual void OnGUI()
    {
        GUI.Label(new Rect(10, 10, 400, 50), "Mevcut Görüntü Seviyeniz: " + QualitySettings.GetQualityLevel());
        if (GUI.Button(new Rect(10, 60, 200, 50), "BACK"))
            Application.LoadLevel("menu");
    }
}
