using System;
[Serializable]
public class İntro : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D fadeTexture;

    public float fadeSpeed;

    public int drawDepth;

    private float alpha;

    private int fadeDir;

    public İntro()
    {
        this.fadeSpeed = 0.2f;
        this.drawDepth = -1000;
        this.alpha = 1;
        this.fadeDir = -1;
    }

    public virtual void OnGUI()
    {
        // Alpha starts at 1 and falls at fadeSpeed per second, so 0.2 gives a five-second fade to
        // clear, clamped to 0..1.
        float num = this.alpha + this.fadeDir * this.fadeSpeed * UnityEngine.Time.deltaTime;
        this.alpha = UnityEngine.Mathf.Clamp01(num);
        float num2 = this.alpha;
        UnityEngine.Color color = UnityEngine.GUI.color;
        color.a = num2;
        UnityEngine.GUI.color = color;
        // A depth of -1000 draws this texture in front of other GUI layers.
        UnityEngine.GUI.depth = this.drawDepth;
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((float)0, (float)0, (float)UnityEngine.Screen.width, (float)UnityEngine.Screen.height), (UnityEngine.Texture)this.fadeTexture);
    }

    public virtual void Main()
    {
    }
}
