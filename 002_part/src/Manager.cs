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
	/// Does not raise nasaFunkcijaEvent, so subscribers are never called from here.
	/// </summary>
	public void nasaFunkcija (string location)
	{
	}
	
}
