/*
 * Connects the game to the Facebook SDK: it starts or reactivates the SDK on Awake and freezes
 * game time while the SDK hides the game. After a successful login it makes two Graph requests,
 * one for the first name and one for a 50×50 profile picture. The name is stored in PlayerPrefs as
 * an "fb" login and passed on to the high-score and menu managers. The picture is shown on two
 * RawImages and saved as a PNG in persistent storage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Facebook;
using Facebook.Unity;
using Facebook.MiniJSON;
using System.IO;
using UnityEngine.UI;

public class FacebookManager : MonoBehaviour {
	public string get_data;
	public string fbname;

	public HighScoresManager highScoresManager;
	public MenuManager menuManager;
	public RawImage mainMenuProfileImage;
	public RawImage highScoreProfileImage;
										   

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Awake()
	{
		// Init runs only while the SDK is uninitialised; a later Awake, for example after a scene
		// reload, only activates the app.
		if (!FB.IsInitialized)
		{
			FB.Init(InitCallback, OnHideUnity);
		}
		else
		{
			FB.ActivateApp();
		}
	}

	private void InitCallback()
	{
		if (FB.IsInitialized)
		{
			FB.ActivateApp();
		}
		else
		{
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
	}

	private void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			// A timeScale of 0 halts time-scaled updates until the SDK reports that the game is
			// shown again.
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}

	public void attemptLogin()
	{
		var perms = new List<string>() { "public_profile", "email"};
		FB.LogInWithReadPermissions (perms, AuthCallback);
	}

	private void AuthCallback(ILoginResult result) {
		// The branch tests FB.IsLoggedIn rather than the result object, so any outcome that leaves
		// no session reaches the else branch.
		if (FB.IsLoggedIn) {
			// AccessToken class will have session details
			var aToken = AccessToken.CurrentAccessToken;
			// Print current access token's User ID
			Debug.Log(aToken.UserId); 
			// Print current access token's granted permissions
			foreach (string perm in aToken.Permissions) {
				Debug.Log(perm); 
			}
			// The two requests are independent, so the name and picture callbacks may arrive in
			// either order.
			FB.API("me?fields=first_name", HttpMethod.GET, NameCallBack);
			FB.API("/me/picture?type=square&height=50&width=50", HttpMethod.GET, UpdateProfileImage);
		} 
		else {
			Debug.Log("User cancelled login");
		}
	}

	void NameCallBack(IGraphResult result)
	{
		string rawResult = result.RawResult;
		var dict = Json.Deserialize(rawResult) as IDictionary;
		var fbnames = dict["first_name"].ToString();

		Debug.Log(fbnames);

		PlayerPrefs.SetString("tempUsername", fbnames);
		// The password entry holds the literal marker "fb", and login_type records where the login
		// came from.
		PlayerPrefs.SetString("tempPassword", "fb");
		PlayerPrefs.SetString("login_type", "fb");

		highScoresManager.loginSuccess();
		menuManager.loginButtonText.text = "Logged in as: " + PlayerPrefs.GetString("tempUsername") + " (not you?)";
	}

	void UpdateProfileImage(IGraphResult result)
	{
		// When the picture reply carries no texture, neither image changes and no file is written.
		if (result.Texture != null)
		{
			mainMenuProfileImage.GetComponentInChildren<RawImage>().texture = result.Texture;
			highScoreProfileImage.GetComponentInChildren<RawImage>().texture = result.Texture;

			File.WriteAllBytes(Application.persistentDataPath + "/fbprofile.png", result.Texture.EncodeToPNG());
		}
	}
}
