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
	/// Asks the page to load Kongregate's API and answer with OnKongregateAPILoaded; a page without
	/// it answers nothing, and the game runs as outside Kongregate.
	/// </summary>
	public void Awake()
	{
		isKongregate = false;
		Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('_kongregate', 'OnKongregateAPILoaded'); };");
	}

	/// <summary>
	/// The page's answer, "userId|userName|gameAuthToken"; it also asks the page to report a later
	/// sign-in to OnKongregateUserSignedIn in the same form.
	/// </summary>
	public void OnKongregateAPILoaded(string userInfoString)
	{
		OnKongregateUserInfo(userInfoString);
		Application.ExternalEval("kongregate.services.addEventListener('login', function(){ var services = kongregate.services; var params = [services.getUserId(), services.getUsername(), services.getGameAuthToken()].join('|'); kongregateUnitySupport.getUnityObject().SendMessage('_kongregate', 'OnKongregateUserSignedIn', params); });");
	}

	public void OnKongregateUserSignedIn(string userInfoString)
	{
		OnKongregateUserInfo(userInfoString);
	}

	/// <summary>
	/// A userId of 0 is a guest; the user name is shown by ui_ctrl_kongregate and posted by
	/// ui_ranking.
	/// </summary>
	void OnKongregateUserInfo(string userInfoString)
	{
		string[] info = userInfoString.Split('|');
		isKongregate = true;
		isMyGuest = info[0] == "0";
		player.myuser = info[1];
		player.myuserd = info[1];
	}

	/// <summary>
	/// Asks the page for Kongregate's sign-in box.
	/// </summary>
	public static void KongregateLogin()
	{
		Application.ExternalEval("kongregate.services.showSignInBox();");
	}
}
