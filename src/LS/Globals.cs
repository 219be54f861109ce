namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// The application's settings for the framework: its IDs, its category and its store names.
	/// </summary>
	public class Globals
	{
		public static string webclapAppId;
		public static string webclapSubAppId;
		public static string webclapAppCategory;
		public static string androidPackage;
		public static string appAppleId;

		//設定を初期値に戻す
		public static void init ()
		{
			webclapAppId = string.Empty;
			webclapSubAppId = string.Empty;
			webclapAppCategory = string.Empty;
			androidPackage = string.Empty;
			appAppleId = string.Empty;
		}

		public static void SetWebclapAppIDs ( string appId, string subAppId )
		{
			webclapAppId = appId;
			webclapSubAppId = subAppId;
		}
	}
}
