// Stand-in for the Unity engine's services: frame time, random numbers, the log, the save
// (PlayerPrefs, kept in a small text file in the working directory), the application, the keys
// and sound. A clip is blank (the voice files are missing art) and plays until it is stopped.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Time
	{
		//前のフレームからの秒数（ホストが毎フレーム設定する）
		public static float deltaTime;
	}

	public class Random
	{
		static System.Random generator = new System.Random();

		// The upper bound is left out, as in the engine.
		public static int Range ( int min, int max )
		{
			return generator.Next( min, max );
		}
	}

	public class Debug
	{
		public static void Log ( object message )
		{
			Console.WriteLine( message );
		}

		public static void LogError ( object message )
		{
			Console.Error.WriteLine( message );
		}
	}

	public class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary< string, int > values = Load();

		static Dictionary< string, int > Load ()
		{
			Dictionary< string, int > loaded = new Dictionary< string, int >();
			if( File.Exists( file ) ){
				foreach( string line in File.ReadAllLines( file ) ){
					string[] pair = line.Split( '=' );
					loaded[ pair[ 0 ] ] = int.Parse( pair[ 1 ] );
				}
			}
			return loaded;
		}

		public static int GetInt ( string key, int defaultValue )
		{
			int value;
			return values.TryGetValue( key, out value ) ? value : defaultValue;
		}

		public static void SetInt ( string key, int value )
		{
			values[ key ] = value;
			List< string > lines = new List< string >();
			foreach( KeyValuePair< string, int > pair in values )
				lines.Add( pair.Key + "=" + pair.Value );
			File.WriteAllLines( file, lines );
		}
	}

	public class Application
	{
		public static void OpenURL ( string url )
		{
			Console.WriteLine( "OpenURL " + url );
		}

		public static void Quit ()
		{
			Console.WriteLine( "Application.Quit" );
			Environment.Exit( 0 );
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public class Input
	{
		//このフレームで押されたキー（ホストが設定する）
		public static KeyCode pressed = KeyCode.None;

		public static bool GetKeyDown ( KeyCode key )
		{
			return pressed == key;
		}
	}

	public class AudioClip
	{
		public string name;
	}

	public class Resources
	{
		public static T Load< T > ( string path ) where T : AudioClip, new()
		{
			return new T { name = path };
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
			Console.WriteLine( "sound " + clip.name + " plays" );
		}

		public void Stop ()
		{
			if( isPlaying )
				Console.WriteLine( "sound " + clip.name + " stops" );
			isPlaying = false;
		}
	}
}
