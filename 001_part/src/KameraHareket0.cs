using System;
[Serializable]
public class KameraHareket0 : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform krktrObjesi;

    private UnityEngine.Transform kameraObjesi;

    private JoystickUI joystick;

    public KameraHareket0()
    {
    }

    public virtual void Start()
    {
        this.kameraObjesi = ((UnityEngine.Component)UnityEngine.Camera.main).transform;
        this.joystick = (JoystickUI)((UnityEngine.Component)this).GetComponent(typeof(JoystickUI));
    }

    public virtual void Update()
    {
        ((UnityEngine.Component)this).transform.position = this.krktrObjesi.position;
        UnityEngine.Vector2 vector = UnityEngine.Vector2.zero;
        vector = this.joystick.sonuc;
        ((UnityEngine.Component)this).transform.Rotate((float)0, (float)(vector.x * 130 * UnityEngine.Time.deltaTime), (float)0);
        // Vertical input orbits the main camera around the pivot's right axis at up to 120 degrees
        // per second; the pivot position was updated first, so the orbit centres on the character.
        this.kameraObjesi.RotateAround(((UnityEngine.Component)this).transform.position, ((UnityEngine.Component)this).transform.right, (float)(vector.y * 120 * UnityEngine.Time.deltaTime));
    }

    public virtual void Main()
    {
    }
}
