/*
 * Keeps the scene registry as shared static state: layouts and scripts keyed by the same scene
 * name, sub-layouts by their own name, the current script and the back-key handler. changeSencery
 * hides every layout and sub-layout, shows the named layout, makes its script current and calls
 * its OnChangeScenery. LS.Loop reads nowScript and backKeyEvent on each frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// Scene control: the layouts and scripts by scene name, the sub-layouts by name, and the scene
	/// whose Loop runs.
	/// </summary>
	public class Control
	{
		public static Dictionary< string, GameObject > layouts = new Dictionary< string, GameObject >();
		public static Dictionary< string, ISceneryBase > scripts = new Dictionary< string, ISceneryBase >();
		public static Dictionary< string, GameObject > subLayouts = new Dictionary< string, GameObject >();
		public static string gameFirstSencery;

		internal static ISceneryBase nowScript;
		internal static Action backKeyEvent;

		public static void changeSencery ( string name )
		{
			if( LS.debugMode )
				Debug.Log( "LS : changeSencery " + name );

			foreach( GameObject layout in layouts.Values ){
				layout.SetActive( false );
			}
			foreach( GameObject subLayout in subLayouts.Values ){
				subLayout.SetActive( false );
			}
			// The name must be a key of both layouts and scripts. The named layout is switched on
			// only after the loops above, so it ends up active even though they hid it, and
			// OnChangeScenery runs with it already shown.
			layouts[ name ].SetActive( true );

			nowScript = scripts[ name ];
			nowScript.OnChangeScenery();
		}

		public static void SetBackKeyEvent ( Action handler )
		{
			backKeyEvent = handler;
		}

		public static void SetChildrenActive ( GameObject parent, bool active )
		{
			foreach( Transform child in parent.transform ){
				child.gameObject.SetActive( active );
			}
		}
	}
}
