/*
 * Checks that an EventListener is subscribed to Manager's static nasaFunkcijaEvent only while its
 * object is enabled and not destroyed, and that nasaFunkcija passes its argument on to
 * subscribers.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// Job 28: the event hub (Manager, EventListener).
[Collection("engine")]
public class EventHubTests
{
	static int Subscribers()
	{
		Delegate d = (Delegate)typeof(Manager).GetField("nasaFunkcijaEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		// A null delegate means there is no subscriber at all, so it counts as 0.
		return d == null ? 0 : d.GetInvocationList().Length;
	}

	[Fact]
	public void ListenerIsSubscribedOnlyWhileEnabled()
	{
		Game.Reset();
		int before = Subscribers();
		GameObject hub = new GameObject("Manager");
		hub.AddComponent<Manager>();
		GameObject listener = new GameObject("Listener");
		listener.AddComponent<EventListener>();
		Assert.Equal(before + 1, Subscribers());
		listener.SetActive(false);
		Assert.Equal(before, Subscribers());
		listener.SetActive(true);
		Assert.Equal(before + 1, Subscribers());
		UnityEngine.Object.Destroy(listener);
		Host.Step();
		Assert.Equal(before, Subscribers());

		string heard = null;
		Action<string> uho = l => heard = l;
		// This call is raised before uho subscribes, so only the later "nivo" reaches heard.
		hub.GetComponent<Manager>().nasaFunkcija("meni");
		Manager.nasaFunkcijaEvent += uho;
		hub.GetComponent<Manager>().nasaFunkcija("nivo");
		Manager.nasaFunkcijaEvent -= uho;
		Assert.Equal("nivo", heard);
		Game.AssertCleanLog();
	}
}
