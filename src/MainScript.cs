/*
 * Bootstraps the game from a MonoBehaviour. Start configures the library, stage size, layouts and
 * scripts, ads, sound and analytics, then starts the game, and Update hands each frame to LS.Loop.
 * Layouts and sub-layouts are found by scene object name and stored in Control dictionaries that
 * other classes index with the same keys. These registrations must therefore come before
 * LS.GameStart and before any Initialize that reads them.
 */
using UnityEngine;
using com.webclap.unityLibraries.LS;

public class MainScript : MonoBehaviour {

	//スタート
	void Start () {
		// The plugin is initialized before the stage-size calls below that use it.
		webclapUnityPlugin2.Initialize ();
		
		//環境系設定
		com.webclap.unityLibraries.LS.Globals.init ();
		com.webclap.unityLibraries.LS.Globals.SetWebclapAppIDs ("YOUR_APP_ID", "YOUR_SUB_APP_ID");
		com.webclap.unityLibraries.LS.Globals.webclapAppCategory = "moe";
		com.webclap.unityLibraries.LS.Globals.androidPackage = "com.MIVATRA.escapeFromTheClosedRoomWithAGirl";
		com.webclap.unityLibraries.LS.Globals.appAppleId = string.Empty;
		// The base size is set before setStageSizeFitBaseSize, which fits the camera to 720 by
		// 1120.
		webclapUnityPlugin2.BASE_WIDTH = 720f;
		webclapUnityPlugin2.BASE_HEIGHT = 1120f;
		webclapUnityPlugin2.setStageSizeFitBaseSize (GameObject.Find ("Camera"));
		LS.Set_LS_Layout (GameObject.Find ("Layout_LS"));
		LS.Set_LS_Atlas ("Image/LS/LS_texture_material", "Image/LS/LS_texture_text");
		Effect.InstantBlackOut ();
		Control.SetChildrenActive (GameObject.Find ("Camera"), true);
		
		//LSにレイアウトを設定
		Control.layouts ["Title"] = GameObject.Find ("Layout_Title");
		Control.scripts ["Title"] = new TitleScript ();
		Control.layouts ["Game"] = GameObject.Find ("Layout_Game");
		Control.scripts ["Game"] = new GameScript ();
		Control.layouts ["Clear"] = GameObject.Find ("Layout_Clear");
		Control.scripts ["Clear"] = new ClearScript ();

		// GameObject.Find returns only active objects, so any of these that are inactive at this
		// point would be stored as null.
		Control.subLayouts ["SubLayout_colorPad"] = GameObject.Find ("SubLayout_colorPad");
		Control.subLayouts ["SubLayout_keyPad"] = GameObject.Find ("SubLayout_keyPad");
		Control.subLayouts ["SubLayout_Room1"] = GameObject.Find ("SubLayout_Room1");
		Control.subLayouts ["SubLayout_Room1_detail_danro"] = GameObject.Find ("SubLayout_Room1_detail_danro");
		Control.subLayouts ["SubLayout_Room2"] = GameObject.Find ("SubLayout_Room2");
		Control.subLayouts ["SubLayout_Room2_detail_clock"] = GameObject.Find ("SubLayout_Room2_detail_clock");
		Control.subLayouts ["SubLayout_Room3"] = GameObject.Find ("SubLayout_Room3");
		Control.subLayouts ["SubLayout_Room3_detail_ink"] = GameObject.Find ("SubLayout_Room3_detail_ink");
		Control.subLayouts ["SubLayout_Room3_detail_tana"] = GameObject.Find ("SubLayout_Room3_detail_tana");
		Control.subLayouts ["SubLayout_Room4"] = GameObject.Find ("SubLayout_Room4");
		Control.subLayouts ["SubLayout_Room4_detail_card_blue"] = GameObject.Find ("SubLayout_Room4_detail_card_blue");
		Control.subLayouts ["SubLayout_Room4_detail_card_red"] = GameObject.Find ("SubLayout_Room4_detail_card_red");
		Control.subLayouts ["SubLayout_hint"] = GameObject.Find ("SubLayout_hint");
		Control.subLayouts ["SubLayout_hint_more"] = GameObject.Find ("SubLayout_hint_more");
		Control.subLayouts ["SubLayout_TitleDialog"] = GameObject.Find ("SubLayout_TitleDialog");
		
		//先頭に来てほしいシーン名
		Control.gameFirstSencery = "Title";
		
		//広告系設定
		AdManager adman = AdManager.GetInstance();
		adman.Init(0);
		// The key strings given here are the names that Hint passes to adman.Get.
		adman.Add(new IAdParamSet[] {
			new IMobileIconAd.ParamSet {key = "IMobileIconAd", android_mediaId = 0, android_spotId = 0, iOS_mediaId = 0, iOS_spotId = 0 },
			new IMobileBannerAd.ParamSet {key = "IMobileBannerAd", android_mediaId = 0, android_spotId = 0, iOS_mediaId = 0, iOS_spotId = 0 },
			new WebclapWebViewAd.ParamSet {key = "WebclapAd", y = -372}
		});
		// All ads start hidden; Hint shows them only while the hint page is open.
		adman.HideAll();
		
		//サウンド初期設定
		Sound.SetBGMVolume(0.7f);
		
		//アナリティクス始める
		webclapUnityPlugin2.startGoogleAnalytics ("UA-XXXXXXXX-X");
		webclapUnityPlugin2.sendGoogleAnalyticsEvent ("application", "start", "mainScript");
		
		//広告出力設定
		AppStartTimeRectangleAd.waitingFirstLoop = true;
		// Both flags are set before LS.GameStart, so they are in place before the first LS.Loop.
		FiveStarReview.waitingFirstLoop = true;
		
		//デバッグ設定
		LS.debugMode = false;
		
		//ゲームを始める
		LS.GameStart();
	}
	
	//アップデート
	void Update () {
		//LS処理
		LS.Loop ();
	}
	
	//アプリ終了処理
	public static void GameQuit(){
		//LS処理
		AppFinishTimeConfirmAd.Run ();
	}
}
