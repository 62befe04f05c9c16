/*
 * Orbits the main camera around a followed character: this object copies the character's position,
 * joystick x turns it, and joystick y tilts the camera.
 */
using System;
using UnityEngine;
[Serializable]
public class KameraHareket0 : MonoBehaviour
{
    public Transform krktrObjesi;

    private Transform kameraObjesi;

    private JoystickUI joystick;

    public virtual void Start()
    {
        this.kameraObjesi = Camera.main.transform;
        this.joystick = this.GetComponent<JoystickUI>();
    }

    public virtual void Update()
    {
        this.transform.position = this.krktrObjesi.position;
        Vector2 girdi = this.joystick.sonuc;
        // Scaling by deltaTime keeps turn speed independent of frame rate.
        this.transform.Rotate(0, girdi.x * 130 * Time.deltaTime, 0);
        // The tilt pivots around this object's position and right axis, so it follows the current
        // heading.
        this.kameraObjesi.RotateAround(this.transform.position, this.transform.right, girdi.y * 120 * Time.deltaTime);
    }
}
