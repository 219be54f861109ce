// The host's part of the engine: it starts the scene's MainScript, runs one frame after each line
// read from standard input and prints the screen. A line is an object path to tap, or "back" for
// the back key.
using System;
using UnityEngine;

public class Program
{
	const float stageWidth = 720f;
	const float stageHeight = 1120f;

	public static void Main ()
	{
		GameObject camera = GameObject.Find( "Camera" );
		camera.AddComponent< MainScript >();
		camera.SendMessage( "Start" );

		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		string line = string.Empty;
		do {
			if( line == "back" ){
				Input.pressed = KeyCode.Escape;
			}
			else if( line != string.Empty ){
				Tap( line );
			}
			Time.deltaTime = (float)clock.Elapsed.TotalSeconds;
			clock.Restart();
			camera.SendMessage( "Update" );
			Input.pressed = KeyCode.None;

			foreach( GameObject root in GameObject.roots ){
				PrintShown( root.transform, root.name );
			}
			Console.WriteLine();
		} while( ( line = Console.ReadLine() ) != null );
	}

	// A tap reaches only a shown object, as the OnClick message to its components.
	static void Tap ( string path )
	{
		string[] names = path.Split( '/' );
		Transform target = null;
		foreach( GameObject root in GameObject.roots ){
			if( root.name == names[ 0 ] )
				target = root.transform;
		}
		for( int i = 1; i < names.Length && target != null; i++ )
			target = Child( target, names[ i ] );

		if( target == null || !Shown( target ) ){
			Console.WriteLine( path + " is not on screen" );
			return;
		}
		target.gameObject.SendMessage( "OnClick" );
	}

	static Transform Child ( Transform parent, string name )
	{
		foreach( Transform child in parent ){
			if( child.name == name )
				return child;
		}
		return null;
	}

	// Shown: active with all its parents, and not moved off the stage.
	static bool Shown ( Transform target )
	{
		float x = 0f;
		float y = 0f;
		for( Transform each = target; each != null; each = each.parent ){
			x += each.localPosition.x;
			y += each.localPosition.y;
		}
		return target.gameObject.activeInHierarchy && Math.Abs( x ) <= stageWidth / 2 && Math.Abs( y ) <= stageHeight / 2;
	}

	static void PrintShown ( Transform target, string path )
	{
		if( !target.gameObject.activeSelf )
			return;

		if( Shown( target ) ){
			string line = path;
			UISprite sprite;
			UILabel label;
			if( target.gameObject.TryGetComponent( out sprite ) ){
				if( !string.IsNullOrEmpty( sprite.spriteName ) )
					line += " " + sprite.spriteName;
				if( sprite.alpha < 1f )
					line += " (alpha " + sprite.alpha + ")";
			}
			if( target.gameObject.TryGetComponent( out label ) )
				line += " " + label.text.Replace( "\n", "\\n" );
			Console.WriteLine( line.TrimEnd() );
		}
		foreach( Transform child in target ){
			PrintShown( child, path + "/" + child.name );
		}
	}
}
