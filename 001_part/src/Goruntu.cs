using System;
[Serializable]
public class Goruntu : UnityEngine.MonoBehaviour
{
    public Goruntu()
    {
    }

    public virtual void OnGUI()
    {
        // Shows the raw quality level index, not its name; the index comes from the project's
        // quality settings list.
        UnityEngine.GUI.Label(new UnityEngine.Rect((float)10, (float)10, (float)400, (float)50), "Mevcut Görüntü Seviyeniz: " + UnityEngine.QualitySettings.GetQualityLevel());
        if (UnityEngine.GUI.Button(new UnityEngine.Rect((float)10, (float)60, (float)200, (float)50), "BACK"))
            UnityEngine.Application.LoadLevel("menu");
    }

    public virtual void Main()
    {
    }
}
