/*
 * Shows Bilgi_ekran while a countdown from 4 seconds runs and hides it once the time is below
 * zero. Each trigger entry by an object tagged karakter toggles whether the countdown runs,
 * pausing or resuming it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lvl1_anim : MonoBehaviour {
    

  public GameObject Bilgi_ekran; 
 
 private bool ilkgiris=true;

 private float  time = 4f;



  void OnTriggerEnter (Collider temas)
    {

      if (temas.gameObject.tag == "karakter")
	    {

           ilkgiris =! ilkgiris;
		

        }
    }

 void Update()
 {

         if (ilkgiris == true)

	  {       	
	    
		time -= Time.deltaTime;
 
	  }

 	 Mathf.Round(time);


  if (time < 0) 
	{

          Bilgi_ekran.SetActive(false);
    
	}

 	  
     else 
     {

    	Bilgi_ekran.SetActive(true);

      }
	

 }

}
