using System;
using UnityEngine;

public class Manager : MonoBehaviour {
	
	/// <summary>
	/// Because the event is static, its subscribers outlive any single Manager instance, so each
	/// subscriber must unsubscribe.
	/// </summary>
	public static event Action<string> nasaFunkcijaEvent;


	
	void Awake()
	{
	
	}
	
	/// <summary>
	/// Raises nasaFunkcijaEvent for its subscribers, if it has any.
	/// </summary>
	public void nasaFunkcija (string location)
	{
		if (nasaFunkcijaEvent != null)
			nasaFunkcijaEvent(location);
	}
	
}
