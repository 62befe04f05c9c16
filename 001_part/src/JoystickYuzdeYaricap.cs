using System;
/// <summary>
/// Sets the joystick's movement radius as a fraction of screen height, or of width when
/// referansYukseklikMi is false. Needs a JoystickUI on the same object. Example: 0.1 on a 1080-high
/// screen gives 108.
/// </summary>
[Serializable]
public class JoystickYuzdeYaricap : UnityEngine.MonoBehaviour
{
    public float yaricapYuzde;

    public bool referansYukseklikMi;

    public JoystickYuzdeYaricap()
    {
        this.referansYukseklikMi = true;
    }

    public virtual void Start()
    {
        if (this.referansYukseklikMi)
            ((JoystickUI)((UnityEngine.Component)this).GetComponent(typeof(JoystickUI))).hareketAlaniYaricap = (float)UnityEngine.Screen.height * this.yaricapYuzde;
        else
            ((JoystickUI)((UnityEngine.Component)this).GetComponent(typeof(JoystickUI))).hareketAlaniYaricap = (float)UnityEngine.Screen.width * this.yaricapYuzde;
    }

    public virtual void Main()
    {
    }
}
