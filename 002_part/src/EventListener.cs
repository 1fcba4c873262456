/*
 * Subscribes to Manager's static event while enabled; the handler ignores the location.
 */
using UnityEngine;

public class EventListener : MonoBehaviour {

	void OnEnable()
	{
		Manager.nasaFunkcijaEvent += nasaFunkcijaEvent;
	}

	void OnDisable()
	{
		Manager.nasaFunkcijaEvent -= nasaFunkcijaEvent;
	}

	void nasaFunkcijaEvent(string location)
	{
	}

}
