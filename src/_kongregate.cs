using UnityEngine;

/// <summary>
/// Bridge to the Kongregate API of the web page the game runs in.
/// </summary>
[System.Serializable]
public class _kongregate : MonoBehaviour
{
	public static bool isKongregate;
	public static bool isMyGuest;

	/// <summary>
	/// Asks the page for Kongregate's sign-in box.
	/// </summary>
	public static void KongregateLogin()
	{
		Application.ExternalEval("kongregate.services.showSignInBox();");
	}
}
