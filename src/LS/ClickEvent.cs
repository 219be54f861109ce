using System;
using UnityEngine;

namespace com.webclap.unityLibraries.LS
{
	/// <summary>
	/// Click handlers for objects on screen. A tap arrives as the OnClick message, as NGUI sends it.
	/// </summary>
	public static class ClickEvent
	{
		// Setting a handler again replaces the one before.
		public static void SetOnClickEvent ( this Transform target, Action handler )
		{
			target.GetComponent< Listener >().handler = handler;
		}

		public static void SetOnClickEvent ( this UISprite target, Action handler )
		{
			SetOnClickEvent( target.transform, handler );
		}

		public static void ModificationColliderSize ( this UISprite target, float width, float height )
		{
			BoxCollider collider = target.GetComponent< BoxCollider >();
			collider.size = new Vector3( collider.size.x * width, collider.size.y * height, collider.size.z );
		}

		public class Listener : MonoBehaviour
		{
			public Action handler;

			void OnClick ()
			{
				handler();
			}
		}
	}
}
