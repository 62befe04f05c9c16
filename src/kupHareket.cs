/*
 * Moves this object's Rigidbody from the JoystickUI value by the same rules as krkHareket:
 * strength comes from the saved krktrSec choice, and force runs along the camera parent's right
 * and forward axes.
 */
using UnityEngine;

public class kupHareket : MonoBehaviour
{

    public int gucMiktari;
    Transform kameraParentObjesi;
    JoystickUI joystick;

    void Start()
    {
        // Start needs a camera tagged MainCamera that has a parent, and a JoystickUI on this
        // object; without them FixedUpdate throws.
        kameraParentObjesi = Camera.main.transform.parent;
        joystick = GetComponent<JoystickUI>();
        // The highest-numbered flag set to 1 wins, since each later check overwrites the value.
        if (PlayerPrefs.GetInt("krktrSec0") == 1)
        {
            gucMiktari = 10;
        }
        if (PlayerPrefs.GetInt("krktrSec1") == 1)
        {
            gucMiktari = 7;
        }
        if (PlayerPrefs.GetInt("krktrSec2") == 1)
        {
            gucMiktari = 12;
        }
        if (PlayerPrefs.GetInt("krktrSec3") == 1)
        {
            gucMiktari = 5;
        }
        if (PlayerPrefs.GetInt("krktrSec4") == 1)
        {
            gucMiktari = 14;
        }

    }
    void FixedUpdate()
    {
        Vector3 konum = transform.position;
        // Raising the force point by 0.5 lets the push also rotate the body.
        konum.y += 0.5f;
        Vector2 girdi = joystick.sonuc;

        // With input (0.5, 1) and strength 10, this adds 5 along the camera parent's right axis,
        // and the next line adds 10 along its forward axis.
        GetComponent<Rigidbody>().AddForceAtPosition(kameraParentObjesi.right * girdi.x * gucMiktari, konum);
        GetComponent<Rigidbody>().AddForceAtPosition(kameraParentObjesi.forward * girdi.y * gucMiktari, konum);
    }
}
