// Stand-in for the MOGA gamepad SDK input class (gamepad device): not connected by default; the
// host connects it, presses and releases buttons and sets axes. Edges last until EndFrame.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Moga_Input
{
	public const KeyCode ButtonA = KeyCode.Joystick1Button0;
	public const KeyCode ButtonB = KeyCode.Joystick1Button1;
	public const KeyCode ButtonX = KeyCode.Joystick1Button2;
	public const KeyCode ButtonY = KeyCode.Joystick1Button3;
	public const KeyCode ButtonL1 = KeyCode.Joystick1Button4;
	public const KeyCode ButtonR1 = KeyCode.Joystick1Button5;
	public const KeyCode ButtonL2 = KeyCode.Joystick1Button6;
	public const KeyCode ButtonR2 = KeyCode.Joystick1Button7;
	public const KeyCode ButtonL3 = KeyCode.Joystick1Button8;
	public const KeyCode ButtonR3 = KeyCode.Joystick1Button9;
	public const KeyCode ButtonSelect = KeyCode.Joystick1Button10;
	public const KeyCode ButtonStart = KeyCode.Joystick1Button11;
	public const KeyCode ButtonDPadUp = KeyCode.Joystick1Button12;
	public const KeyCode ButtonDPadDown = KeyCode.Joystick1Button13;
	public const KeyCode ButtonDPadLeft = KeyCode.Joystick1Button14;
	public const KeyCode ButtonDPadRight = KeyCode.Joystick1Button15;

	public const string AxisHorizontal = "MOGA_AXIS_X";
	public const string AxisVertical = "MOGA_AXIS_Y";
	public const string AxisLookHorizontal = "MOGA_AXIS_Z";
	public const string AxisLookVertical = "MOGA_AXIS_RZ";
	public const string AxisL2 = "MOGA_AXIS_LTRIGGER";
	public const string AxisR2 = "MOGA_AXIS_RTRIGGER";

	static readonly Dictionary<string, KeyCode> buttons = new Dictionary<string, KeyCode>(StringComparer.OrdinalIgnoreCase)
	{
		{ "A", ButtonA }, { "B", ButtonB }, { "X", ButtonX }, { "Y", ButtonY },
		{ "L1", ButtonL1 }, { "R1", ButtonR1 }, { "L2", ButtonL2 }, { "R2", ButtonR2 },
		{ "L3", ButtonL3 }, { "R3", ButtonR3 }, { "Select", ButtonSelect }, { "Start", ButtonStart },
		{ "Up", ButtonDPadUp }, { "Down", ButtonDPadDown }, { "Left", ButtonDPadLeft }, { "Right", ButtonDPadRight },
	};

	static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
	static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
	static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
	static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

	public static bool Connected { get; private set; }
	public static bool MogaPro { get; private set; }

	public static void RegisterMogaController() { }

	public static bool GetKeyDown(KeyCode key) { return Connected && down.Contains(key); }
	public static bool GetKeyUp(KeyCode key) { return Connected && up.Contains(key); }

	public static float GetAxis(string axisName)
	{
		float value;
		return Connected && axisName != null && axes.TryGetValue(axisName, out value) ? value : 0f;
	}

	/// <summary>Host: plugs in a controller.</summary>
	public static void HostConnect(bool mogaPro = false)
	{
		Connected = true;
		MogaPro = mogaPro;
	}

	/// <summary>Host: unplugs the controller, releasing every button and axis.</summary>
	public static void HostDisconnect()
	{
		Connected = false;
		MogaPro = false;
		held.Clear();
		down.Clear();
		up.Clear();
		axes.Clear();
	}

	/// <summary>Host: presses a button (A, B, X, Y, L1, R1, L2, R2, L3, R3, Select, Start, Up, Down, Left, Right).</summary>
	public static bool HostPress(string button)
	{
		KeyCode key;
		if (button == null || !buttons.TryGetValue(button, out key))
			return false;
		if (held.Add(key))
			down.Add(key);
		return true;
	}

	/// <summary>Host: releases a button; see HostPress for the names.</summary>
	public static bool HostRelease(string button)
	{
		KeyCode key;
		if (button == null || !buttons.TryGetValue(button, out key))
			return false;
		if (held.Remove(key))
			up.Add(key);
		return true;
	}

	/// <summary>Host: sets an axis (e.g. AxisHorizontal) to a value.</summary>
	public static void HostSetAxis(string axisName, float value)
	{
		axes[axisName] = value;
	}

	internal static void EndFrame()
	{
		down.Clear();
		up.Clear();
	}

	internal static void HostReset()
	{
		HostDisconnect();
	}
}
