/*
 * Runs the game-clear screen: Initialize wires the layout's three buttons once, and
 * OnChangeScenery, on each entry, maps the back key to the title, shows only the icon ad, shows
 * the clear web view and logs a clear event to Google Analytics.
 */
using UnityEngine;
using com.webclap.unityLibraries.LS;

public class ClearScript : ISceneryBase
{
	static GameObject selfLayout = null;

	public void Initialize()
	{
		selfLayout = GameObject.Find( "Layout_Clear" );

		ClickEvent.SetOnClickEvent( selfLayout.transform.Find( "Button_Top" ), delegate() {
			Control.changeSencery( "Title" );
		});

		ClickEvent.SetOnClickEvent( selfLayout.transform.Find( "Button_Review" ), delegate() {
			Application.OpenURL("market://details?id=" + com.webclap.unityLibraries.LS.Globals.androidPackage);
		});

		ClickEvent.SetOnClickEvent( selfLayout.transform.Find( "Button_Profile" ), delegate() {
			Application.OpenURL("http://app.example/character_detail.html?chara=kyoka");
		});
	}

	/// <summary>
	/// Static so the clear web view is added to the ad manager once per run; later entries only
	/// show the existing "GameClear" entry.
	/// </summary>
	static bool webviewInited = false;

	public void OnChangeScenery()
	{
		Control.SetBackKeyEvent(delegate() {
			Control.changeSencery( "Title" );
		});

		AdManager manager = AdManager.GetInstance();
		// Hides every ad first so that only the ads shown below stay visible.
		manager.HideAll();
		manager.Get( "IMobileIconAd" ).Show();
		manager.Get( "IMobileIconAd" ).Move( 0, -337 );

		if( !webviewInited ){
			webviewInited = true;
			manager.Add( new WebclapWebViewAd.ParamSet {
				key		= "GameClear",
				url		= "http://app.example/applicationWebView/escapeFromTheClosedRoomWithAGirl/clear.html",
				y		= 159,
				width	= 720,
				height	= 802
				}
			);
		}
		else {
			manager.Get( "GameClear" ).Show();
		}

		webclapUnityPlugin2.sendGoogleAnalyticsEvent("game", "hint_point", "game_clear");
	}

	public void Loop()
	{

	}
}
