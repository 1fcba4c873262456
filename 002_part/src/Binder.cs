/*
 * Static bridge from C# game code to native functions compiled into the iOS app. Every public
 * method except AskFriends checks that the game is running as an iOS player and only then forwards
 * its argument to the matching extern declared above; on any other platform the call does nothing.
 * postAch is the only wrapper that changes its input, turning an int into text. The class holds no
 * fields or shared state, so the wrappers can be called in any order, and none of them returns a
 * value to the caller.
 */
using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// Every member is static, so callers use Binder.Method(...) directly and no Binder instance needs
/// to exist in a scene, even though it derives from MonoBehaviour.
/// </summary>
public class Binder : MonoBehaviour {

	/// <summary>
	/// "__Internal" makes the runtime look the symbol up in the app binary itself. Each extern
	/// therefore needs a native function of the same name linked into the iOS build. Outside such a
	/// build the lookup fails when the method is called, and the platform checks below prevent that
	/// call.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _facebook(string appSignature);

	[DllImport("__Internal")]
	private static extern void _leadbolt(string appSignature);
	
	/// <summary>
	/// The native side receives the achievement number as a string, and postAch does the
	/// conversion.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _postAch (string rb);
	
	[DllImport("__Internal")]
	private static extern void _postScore (string sc);
	
	[DllImport("__Internal")]
	private static extern void _leadboltexit(string appSignature);
	
	[DllImport("__Internal")]
	private static extern void _DugmeGuest(string appSignature);
	
	[DllImport("__Internal")]
	private static extern void _KlikSkloniReklame(string appSignature);

	[DllImport("__Internal")]
	private static extern void _RestorePurchase(string appSignature);

	[DllImport("__Internal")]
	private static extern void _KlikNaContinue(string appSignature);
	
	[DllImport("__Internal")]
	private static extern void _StartTutorijala(string appSignature);
	
	[DllImport("__Internal")]
	private static extern void _StartGameplaya(string appSignature);
	
	/// <summary>
	/// Unlike most externs here, these two take an int, which is passed as a plain 32-bit value
	/// rather than as text.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _FacebookSignIn(int parametar);
	
	[DllImport("__Internal")]
	private static extern void _FacebookSignOut(int parametar);
	
	[DllImport("__Internal")]
	private static extern void _FacebookLike(string appSignature);

	[DllImport("__Internal")]
	private static extern void _KupiFullIgru(string appSignature);

	[DllImport("__Internal")]
	private static extern void _KupiBooster1(string appSignature);

	[DllImport("__Internal")]
	private static extern void _KupiBooster2(string appSignature);

	[DllImport("__Internal")]
	private static extern void _KupiBooster3(string appSignature);

	[DllImport("__Internal")]
	private static extern void _KupiContinueGame(string appSignature);
	
	[DllImport("__Internal")]
	private static extern void _Tweet(string appSignature);
	
	[DllImport("__Internal")]
	private static extern void _RateGame(string appSignature);

	[DllImport("__Internal")]
	private static extern void _ProcitajJezikSistema(string appSignature);
	
	/// <summary>
	/// Level numbers are passed as ints, not strings.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _FlurryEventPoceoNivo(int rbNivoa);
	
	[DllImport("__Internal")]
	private static extern void _FlurryEventZavrsioNivo(int rbNivoa);
	
	[DllImport("__Internal")]
	private static extern void _OnemoguciReklameNaFaceTwiGplus(string appSignature);

	[DllImport("__Internal")]
	private static extern void _ProveriOnline(string appSignature);

	[DllImport("__Internal")]
	private static extern void _LeaderBoard(string appSignature);

	/// <summary>
	/// The score is passed as text, so callers must format the number themselves before calling.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _GameCenterPosaljiSkor(string skor);

	[DllImport("__Internal")]
	private static extern void _PrvaScenaZaGameCentar(string appSignature);

	[DllImport("__Internal")]
	private static extern void _FlurryEventStringParametar(string parametar);

	[DllImport("__Internal")]
	private static extern void _PosaljiNotifikaciju(string appSignature);

	/// <summary>
	/// Receives whatever text chartboost is given, unchanged.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _chartboost(string odakle);

    [DllImport("__Internal")]
    private static extern void _MoreApps(string appSignature);

    [DllImport("__Internal")]
    private static extern void _ObustaviReklame(string appSignature);
	
	
	
	/// <summary>
	/// Every wrapper below follows this shape: test the platform, then forward the argument
	/// unchanged.
	/// </summary>
	public static void FacebookSignIn(int parametar)
	{
		// Application.platform reports IPhonePlayer only in a built iOS player. In the Unity
		// Editor it reports an editor platform even when iOS is the build target, so these
		// wrappers are no-ops during editor play.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_FacebookSignIn(parametar);
		}
	}
	
	
	public static void FacebookSignOut(int parametar)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_FacebookSignOut(parametar);
		}
	}
	
	
	public static void FacebookLike(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_FacebookLike(appSignature);
		}
	}

	/// <summary>
	/// The body is empty: no native call is made on any platform, and no extern exists for this
	/// method.
	/// </summary>
	public static void AskFriends(string appSignature)
	{

	}

	public static void KupiFullIgru(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_KupiFullIgru(appSignature);
		}
	}
	
	
	public static void KupiBooster1(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_KupiBooster1(appSignature);
		}
	}
	
	public static void KupiBooster2(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_KupiBooster2(appSignature);
		}
	}
	
	public static void KupiBooster3(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_KupiBooster3(appSignature);
		}
	}
	
	public static void KupiContinueGame(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_KupiContinueGame(appSignature);
		}
	}
	
	
	public static void Tweet(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_Tweet(appSignature);
		}
	}
	
	
	public static void RateGame(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_RateGame(appSignature);
		}
	}

	/// <summary>
	/// The extern returns void, so nothing read on the native side comes back through this call.
	/// </summary>
	public static void ProcitajJezikSistema(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_ProcitajJezikSistema(appSignature);
		}
	}
	
	public static void FlurryEventPoceoNivo(int rbNivoa)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_FlurryEventPoceoNivo(rbNivoa);
		}
	}
	
	public static void FlurryEventZavrsioNivo(int rbNivoa)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_FlurryEventZavrsioNivo(rbNivoa);
		}
	}
	
	/// <summary>
	/// Only forwards the request; the C# side keeps no flag recording that it was made.
	/// </summary>
	public static void OnemoguciReklameNaFaceTwiGplus(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_OnemoguciReklameNaFaceTwiGplus(appSignature);
		}
	}


	public static void ProveriOnline(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_ProveriOnline(appSignature);
		}
	}


	public static void LeaderBoard(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_LeaderBoard(appSignature);
		}
	}

	
	/// <summary>
	/// The score string is sent exactly as given, with no parsing or validation.
	/// </summary>
	public static void GameCenterPosaljiSkor(string skor)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_GameCenterPosaljiSkor(skor);
		}
	}
	

	public static void PrvaScenaZaGameCentar(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_PrvaScenaZaGameCentar(appSignature);
		}
	}

	/// <summary>
	/// The string is passed straight through; a null argument reaches native code as a null pointer
	/// under standard string marshaling.
	/// </summary>
	public static void FlurryEventStringParametar(string parametar)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_FlurryEventStringParametar(parametar);
		}
	}

	public static void PosaljiNotifikaciju(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_PosaljiNotifikaciju(appSignature);
		}
	}


    public static void MoreApps(string appSignature)
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _MoreApps(appSignature);
        }
    }




    /// <summary>
    /// The lowercase name is kept as declared, so callers must spell it this way.
    /// </summary>
    public static void chartboost(string odakle)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_chartboost(odakle);
		}
	}

	/// <summary>
	/// Like the other ad-related wrappers, this sets no state on the C# side and only notifies
	/// native code.
	/// </summary>
	public static void ObustaviReklame(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_ObustaviReklame(appSignature);
		}
	}


	/// <summary>
	/// This wrapper and the next two report gameplay moments to native code and return immediately.
	/// </summary>
	public static void StartGameplaya(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			_StartGameplaya(appSignature);
		}
	}

	public static void StartTutorijala(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			_StartTutorijala(appSignature);
		}
	}

	public static void KlikNaContinue(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			_KlikNaContinue(appSignature);
		}
	}

	
	/// <summary>
	/// Nothing is returned here, so any restore result cannot reach C# through this call.
	/// </summary>
	public static void RestorePurchase(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			_RestorePurchase(appSignature);
		}
	}
	
	
	
	public static void KlikSkloniReklame(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			_KlikSkloniReklame(appSignature);
		}
	}
	
	public static void DugmeGuest(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
			_DugmeGuest(appSignature);
		}
	}
	
	/// <summary>
	/// The lowercase wrapper name differs from the capitalised style of most others, and callers
	/// must match it exactly.
	/// </summary>
	public static void facebook(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_facebook(appSignature);
		}
	}
	
	
	public static void leadbolt(string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_leadbolt(appSignature);
		}
	}
	
	/// <summary>
	/// This is the only wrapper that converts its input. An rb of 12 is sent as "12", matching the
	/// string parameter of _postAch.
	/// </summary>
	public static void postAch(int rb)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_postAch(rb.ToString());
		}
	}
	
	/// <summary>
	/// Passes sc unchanged, unlike postAch, which converts an int.
	/// </summary>
	public static void postScore(string sc)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_postScore(sc);
		}
	}
	
	/// <summary>
	/// Uses the same guard as the other wrappers, so nothing happens outside an iOS player.
	/// </summary>
	public static void leadboltexit (string appSignature)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_leadboltexit(appSignature);
		}
	}
}
