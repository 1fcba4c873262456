// Stand-in for the MOGA gamepad SDK controller manager behaviour (gamepad device): holds the
// player-one axis names and button key codes and reports the Moga_Input connection state.
using System;
using UnityEngine;

/// <summary>
/// Exposes player one's Moga_Input axis names and button key codes as editable fields, and answers
/// connection and Pro checks straight from Moga_Input's host-set state.
/// </summary>
public class Moga_ControllerManager : MonoBehaviour
{
	public string p1AxisHorizontal = Moga_Input.AxisHorizontal;
	public string p1AxisVertical = Moga_Input.AxisVertical;
	public string p1AxisLookHorizontal = Moga_Input.AxisLookHorizontal;
	public string p1AxisLookVertical = Moga_Input.AxisLookVertical;
	public string p1AxisL2 = Moga_Input.AxisL2;
	public string p1AxisR2 = Moga_Input.AxisR2;

	public KeyCode p1ButtonA = Moga_Input.ButtonA;
	public KeyCode p1ButtonB = Moga_Input.ButtonB;
	public KeyCode p1ButtonX = Moga_Input.ButtonX;
	public KeyCode p1ButtonY = Moga_Input.ButtonY;
	public KeyCode p1ButtonL1 = Moga_Input.ButtonL1;
	public KeyCode p1ButtonR1 = Moga_Input.ButtonR1;
	public KeyCode p1ButtonL2 = Moga_Input.ButtonL2;
	public KeyCode p1ButtonR2 = Moga_Input.ButtonR2;
	public KeyCode p1ButtonL3 = Moga_Input.ButtonL3;
	public KeyCode p1ButtonR3 = Moga_Input.ButtonR3;
	public KeyCode p1ButtonSelect = Moga_Input.ButtonSelect;
	public KeyCode p1ButtonStart = Moga_Input.ButtonStart;
	public KeyCode p1ButtonDPadUp = Moga_Input.ButtonDPadUp;
	public KeyCode p1ButtonDPadDown = Moga_Input.ButtonDPadDown;
	public KeyCode p1ButtonDPadLeft = Moga_Input.ButtonDPadLeft;
	public KeyCode p1ButtonDPadRight = Moga_Input.ButtonDPadRight;

	public bool isControllerConnected() { return Moga_Input.Connected; }
	public bool isControllerMogaPro() { return Moga_Input.Connected && Moga_Input.MogaPro; }
}
