/*
 * After each scene load, creates an EventSystem object with standalone and touch input modules
 * when the loaded scene has none.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour {



	void OnLevelWasLoaded(){
		if (!FindObjectOfType<EventSystem>()) {
			GameObject eventsystem=new GameObject("EventSystem");
			eventsystem.AddComponent<EventSystem>();
			eventsystem.AddComponent<StandaloneInputModule>().forceModuleActive = true;
			eventsystem.AddComponent<TouchInputModule>();
		}
	
	}
}
