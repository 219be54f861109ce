/*
 * Keeps one shared set of ads by key: Add makes each ad from its settings, files it and shows it,
 * Get hands one back, HideAll hides them and Init empties the set.
 */
using System.Collections.Generic;

namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// Keeps the ads by key. An ad is shown when it is added.
	/// </summary>
	public class AdManager
	{
		static AdManager instance;
		Dictionary< string, Ad > ads = new Dictionary< string, Ad >();

		public static AdManager GetInstance ()
		{
			if( instance == null )
				instance = new AdManager();
			return instance;
		}

		public void Init ( int mode )
		{
			ads.Clear();
		}

		public void Add ( params IAdParamSet[] paramSets )
		{
			foreach( IAdParamSet paramSet in paramSets ){
				Ad ad = paramSet.Create();
				ad.key = paramSet.key;
				// A repeated key replaces the earlier ad.
				ads[ paramSet.key ] = ad;
				ad.Show();
			}
		}

		public Ad Get ( string key )
		{
			// An unknown key throws KeyNotFoundException.
			return ads[ key ];
		}

		public void HideAll ()
		{
			foreach( Ad ad in ads.Values ){
				ad.Hide();
			}
		}
	}
}
