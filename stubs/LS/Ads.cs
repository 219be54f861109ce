// Stand-in for the ad networks and the review prompt: an ad keeps whether it is shown and where,
// draws nothing and prints what changes; the app-start ad and the review prompt show nothing, and
// the exit-confirm ad quits as confirming the exit would.
using System;
using UnityEngine;

namespace com.webclap.unityLibraries.LS
{
	public class Ad
	{
		public string key;
		public bool shown;
		public int x;
		public int y;

		public void Show ()
		{
			if( !shown )
				Console.WriteLine( "ad " + key + " shown at " + x + ", " + y );
			shown = true;
		}

		public void Hide ()
		{
			if( shown )
				Console.WriteLine( "ad " + key + " hidden" );
			shown = false;
		}

		public void Move ( int x, int y )
		{
			this.x = x;
			this.y = y;
			if( shown )
				Console.WriteLine( "ad " + key + " moved to " + x + ", " + y );
		}
	}

	public class IMobileIconAd : Ad
	{
		public class ParamSet : IAdParamSet
		{
			public string key { get; set; }
			public int android_mediaId, android_spotId, iOS_mediaId, iOS_spotId;

			public virtual Ad Create ()
			{
				return new IMobileIconAd();
			}
		}
	}

	public class IMobileBannerAd : Ad
	{
		public class ParamSet : IMobileIconAd.ParamSet
		{
			public override Ad Create ()
			{
				return new IMobileBannerAd();
			}
		}
	}

	public class WebclapWebViewAd : Ad
	{
		public class ParamSet : IAdParamSet
		{
			public string key { get; set; }
			public string url;
			public int y, width, height;

			public Ad Create ()
			{
				return new WebclapWebViewAd { y = y };
			}
		}
	}

	public class AppStartTimeRectangleAd
	{
		public static bool waitingFirstLoop = false;

		public static void Run ()
		{
		}
	}

	public class FiveStarReview
	{
		public static bool waitingFirstLoop = false;

		public static void Run ()
		{
		}
	}

	public class AppFinishTimeConfirmAd
	{
		public static void Run ()
		{
			Application.Quit();
		}
	}
}
