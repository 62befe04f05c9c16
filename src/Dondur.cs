/*
 * Spins this object about its local up axis, rotateSpeed degrees per second.
 */
using UnityEngine;

public class Dondur : MonoBehaviour {
    public int rotateSpeed;

	
	void FixedUpdate () {
        transform.Rotate(Vector3.up * rotateSpeed * Time.fixedDeltaTime);
	}
}
