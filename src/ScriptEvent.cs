/*
 * Implements event-script commands: each method takes the split words of one command, with
 * words[1] onward as arguments, and updates the shared text areas, face sprites, flags, sound or
 * lip animation held by GameScript, Globals and FaceAnimation. CallChangeImagesByFlag lets an
 * event refresh whichever room is current.
 */
using UnityEngine;
using com.webclap.unityLibraries.LS;

public class ScriptEvent
{
	public static void text ( string[] words )
	{
		// Defaults to a single space so the trailing-character check below has a character to read
		// when no text is given.
		string text = " ";
		if( words.Length >= 2 )
			text = words[ 1 ];

		// A trailing @ sets GameScript.eventPause and is cut off, e.g. "啊！@" shows "啊！".
		if( text.Substring( text.Length - 1, 1 ) == "@"  ){
			GameScript.eventPause = true;
			text = text.Substring( 0, text.Length - 1 );
		}

		GameScript.textArea.text = text;

		// A third word names the face: "komari" selects sprite "textare_komari" and shows the face
		// and its base; without one both are hidden.
		if( words.Length >= 3 ){
			GameScript.sprites[ "TextareaFace" ].spriteName = "textare_" + words[ 2 ];
			GameScript.ObjectMoveIn( GameScript.sprites[ "TextareaFace" ] );
			GameScript.ObjectMoveIn( GameScript.sprites[ "TextareaFaceBase" ] );
		}
		else{
			GameScript.ObjectMoveOut( GameScript.sprites[ "TextareaFace" ] );
			GameScript.ObjectMoveOut( GameScript.sprites[ "TextareaFaceBase" ] );
		}
	}

	public static void textbig ( string[] words )
	{
		// Clears the normal text area and its face so only the large text shows.
		GameScript.textArea.text = string.Empty;
		GameScript.ObjectMoveOut( GameScript.sprites[ "TextareaFace" ] );
		GameScript.ObjectMoveOut( GameScript.sprites[ "TextareaFaceBase" ] );

		string text = " ";
		if( words.Length >= 2 )
			text = words[ 1 ];

		if( text.Substring( text.Length - 1, 1 ) == "@"  ){
			GameScript.eventPause = true;
			text = text.Substring( 0, text.Length - 1 );
		}

		GameScript.textAreaBig.text = text;

		if( words.Length >= 3 ){
			// The third word goes to FaceAnimation.change_face and all five character sprites are
			// shown; without it they are all hidden.
			FaceAnimation.change_face( words[ 2 ] );

			GameScript.ObjectMoveIn( GameScript.sprites[ "CharacterBase" ] );
			GameScript.ObjectMoveIn( GameScript.sprites[ "CharacterEtc" ] );
			GameScript.ObjectMoveIn( GameScript.sprites[ "CharacterEye" ] );
			GameScript.ObjectMoveIn( GameScript.sprites[ "CharacterEyebrow" ] );
			GameScript.ObjectMoveIn( GameScript.sprites[ "CharacterLip" ] );
		}
		else{
			GameScript.ObjectMoveOut( GameScript.sprites[ "CharacterBase" ] );
			GameScript.ObjectMoveOut( GameScript.sprites[ "CharacterEtc" ] );
			GameScript.ObjectMoveOut( GameScript.sprites[ "CharacterEye" ] );
			GameScript.ObjectMoveOut( GameScript.sprites[ "CharacterEyebrow" ] );
			GameScript.ObjectMoveOut( GameScript.sprites[ "CharacterLip" ] );
		}
	}

	public static void flag ( string[] words )
	{
		// Only the exact words "true" and "false" set the flag named by words[1]; anything else
		// just logs an error.
		if( words[ 2 ] == "true" ){
			Globals.SetFlags( words[ 1 ], true, true );
		}
		else if( words[ 2 ] == "false" ){
			Globals.SetFlags( words[ 1 ], false, true );
		}
		else{
			Debug.LogError( "ScriptEvent : syntax error itemget true or false" );
		}
	}

	public static void CallChangeImagesByFlag ()
	{
		// Dispatches on Globals.nowRoom 1 to 4 to that room's refresh; any other value only logs
		// an error.
		if( Globals.nowRoom == 1 ){
			Room1.ChangeImagesByFlag();
		}
		else if( Globals.nowRoom == 2 ){
			Room2.ChangeImagesByFlag();
		}
		else if( Globals.nowRoom == 3 ){
			Room3.ChangeImagesByFlag();
		}
		else if( Globals.nowRoom == 4 ){
			Room4.ChangeImagesByFlag();
		}
		else{
			Debug.LogError( "ScriptEvent : CallChangeImagesByFlag() script not found" );
		}
	}

	public static void voice ( string[] words )
	{
		// Loads the clip from "Sound/d" plus the number, so "voice 9" plays "Sound/d9".
		Sound.PlaySE( "Sound/d" + words[ 1 ] ,0 );
	}

	public static void lipanimation ( string[] words )
	{
		// Any value other than "true" turns lip animation off.
		if( words[ 1 ] == "true" ){
			FaceAnimation.enableLipAnimation = true;
		}
		else{
			FaceAnimation.enableLipAnimation = false;
		}
	}
}
