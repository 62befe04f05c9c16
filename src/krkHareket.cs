/*
 * Pushes this object's Rigidbody each physics step from the joystick value, along the right and
 * forward axes of the main camera's parent, with force equal to gucMiktari times the input.
 */
using UnityEngine;

public class krkHareket : MonoBehaviour {

    public int gucMiktari;
    Transform kameraParentObjesi;
    JoystickUI joystick;

	void Start () {
        kameraParentObjesi = Camera.main.transform.parent;
        joystick = GetComponent<JoystickUI>();
        // Later checks overwrite earlier ones: with krktrSec1 and krktrSec3 both 1 the result is
        // 5, and with none set the Inspector value stays.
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
    void FixedUpdate () {
        Vector3 konum = transform.position;
        // The force acts 0.5 units above the transform's position, so it can also turn the body.
        konum.y += 0.5f;
        Vector2 girdi = joystick.sonuc;

        GetComponent<Rigidbody>().AddForceAtPosition(kameraParentObjesi.right * girdi.x * gucMiktari, konum);
        GetComponent<Rigidbody>().AddForceAtPosition(kameraParentObjesi.forward * girdi.y * gucMiktari, konum);
	}
}
