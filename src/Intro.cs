/*
 * Fades a full-screen texture out by lowering its GUI alpha from 1 on each OnGUI call.
 */
using System;
using UnityEngine;
[Serializable]
public class İntro : MonoBehaviour
{
    public Texture2D fadeTexture;

    public float fadeSpeed = 0.2f;

    public int drawDepth = -1000;

    private float alpha = 1;

    private int fadeDir = -1;

    public virtual void OnGUI()
    {
        // Clamp01 keeps alpha between 0 and 1, so the texture stays invisible once alpha reaches
        // 0.
        this.alpha = Mathf.Clamp01(this.alpha + this.fadeDir * this.fadeSpeed * Time.deltaTime);
        Color color = GUI.color;
        color.a = this.alpha;
        GUI.color = color;
        GUI.depth = this.drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.fadeTexture);
    }
}
