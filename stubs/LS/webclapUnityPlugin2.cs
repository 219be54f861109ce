// Stand-in for the native plugin: there is no device to fit the stage to, and analytics events
// are printed instead of sent.
using System;
using UnityEngine;

namespace com.webclap.unityLibraries.LS
{
	public class webclapUnityPlugin2
	{
		public static float BASE_WIDTH;
		public static float BASE_HEIGHT;

		public static void Initialize ()
		{
		}

		public static void setStageSizeFitBaseSize ( GameObject camera )
		{
		}

		public static void startGoogleAnalytics ( string trackingId )
		{
		}

		public static void sendGoogleAnalyticsEvent ( string category, string action, string label )
		{
			Console.WriteLine( "analytics " + category + " " + action + " " + label );
		}
	}
}
