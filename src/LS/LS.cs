using UnityEngine;

namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// The framework's entry points: MainScript sets it up, starts the game once and runs Loop
	/// every frame.
	/// </summary>
	public class LS
	{
		public static bool debugMode = false;

		//LSが自分のスプライトを置くレイアウト
		public static GameObject layout;
		public static string atlasMaterial;
		public static string atlasText;

		public static void Set_LS_Layout ( GameObject layout )
		{
			LS.layout = layout;
		}

		public static void Set_LS_Atlas ( string material, string text )
		{
			atlasMaterial = material;
			atlasText = text;
		}

		public static void GameStart ()
		{
			// Every scene is initialized before the first one is shown, so that all save keys are
			// known to the title's start and continue.
			foreach( ISceneryBase script in Control.scripts.Values ){
				script.Initialize();
			}
			Control.changeSencery( Control.gameFirstSencery );
			layout.transform.Find( "BlackOut" ).gameObject.SetActive( false );
		}

		public static void Loop ()
		{
			if( Input.GetKeyDown( KeyCode.Escape ) && Control.backKeyEvent != null ){
				Control.backKeyEvent();
			}

			Control.nowScript.Loop();

			if( AppStartTimeRectangleAd.waitingFirstLoop ){
				AppStartTimeRectangleAd.waitingFirstLoop = false;
				AppStartTimeRectangleAd.Run();
			}
			if( FiveStarReview.waitingFirstLoop ){
				FiveStarReview.waitingFirstLoop = false;
				FiveStarReview.Run();
			}
		}
	}
}
