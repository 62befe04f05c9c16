/*
 * Destroys its GameObject once ClearTime, counted down by frame time, reaches zero.
 */
using UnityEngine;

public class UIclear : MonoBehaviour {

public float ClearTime=5f;
	private void Update () {
		if(ClearTime>0)
		ClearTime-=Time.deltaTime;
		else
			Destroy(gameObject);
	
	}
	

}
