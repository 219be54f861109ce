using System.Collections.Generic;
using UnityEngine;

namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// Sound effects on numbered channels, one clip at a time on each, and the BGM volume. The
	/// audio sources sit on the LS layout.
	/// </summary>
	public class Sound
	{
		public static bool mute = false;
		static AudioSource bgm;
		static Dictionary< int, AudioSource > channels = new Dictionary< int, AudioSource >();

		public static void SetBGMVolume ( float volume )
		{
			if( bgm == null )
				bgm = LS.layout.AddComponent< AudioSource >();
			bgm.volume = volume;
		}

		public static void PlaySE ( string path, int channel )
		{
			if( mute )
				return;

			if( !channels.ContainsKey( channel ) )
				channels[ channel ] = LS.layout.AddComponent< AudioSource >();
			channels[ channel ].Stop();
			channels[ channel ].clip = Resources.Load< AudioClip >( path );
			channels[ channel ].Play();
		}

		public static bool IsPlayingSE ( int channel )
		{
			return channels.ContainsKey( channel ) && channels[ channel ].isPlaying;
		}

		public static void AllSoundStop ()
		{
			foreach( AudioSource source in channels.Values ){
				source.Stop();
			}
		}
	}
}
