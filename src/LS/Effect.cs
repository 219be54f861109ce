using UnityEngine;

namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// Screen effects drawn in the LS layout.
	/// </summary>
	public class Effect
	{
		// GameStart lifts the black-out once the first scene is shown.
		public static void InstantBlackOut ()
		{
			UISprite curtain = LS.layout.transform.Find( "BlackOut" ).GetComponent< UISprite >();
			curtain.spriteName = "black";
			curtain.gameObject.SetActive( true );
		}
	}
}
