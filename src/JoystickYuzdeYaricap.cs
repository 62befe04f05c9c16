/*
 * Sets the JoystickUI movement radius at start as a fraction of screen height or width.
 */
using System;
using UnityEngine;
[Serializable]
public class JoystickYuzdeYaricap : MonoBehaviour
{
    public float yaricapYuzde;

    public bool referansYukseklikMi = true;

    public virtual void Start()
    {
        // For example, 0.1 on a 1080-pixel-tall screen gives 108.
        if (this.referansYukseklikMi)
            this.GetComponent<JoystickUI>().hareketAlaniYaricap = Screen.height * this.yaricapYuzde;
        else
            this.GetComponent<JoystickUI>().hareketAlaniYaricap = Screen.width * this.yaricapYuzde;
    }
}
