// Stand-in for the Unity engine's scene objects, and for the scene itself: there is no scene file,
// so GameObject.Find and Transform.Find make an object of that name the first time it is asked for.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		//シーンの一番上のオブジェクト（作られた順）
		public static List< GameObject > roots = new List< GameObject >();

		public string name;
		public Transform transform;
		public bool activeSelf = true;
		List< Component > components = new List< Component >();

		public GameObject ( string name )
		{
			this.name = name;
			transform = AddComponent< Transform >();
		}

		// Inactive objects are found too, and an unknown name makes a new root object.
		public static GameObject Find ( string name )
		{
			foreach( GameObject root in roots ){
				if( root.name == name )
					return root;
			}
			GameObject made = new GameObject( name );
			roots.Add( made );
			return made;
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy ); }
		}

		public void SetActive ( bool value )
		{
			activeSelf = value;
		}

		public T AddComponent< T > () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add( component );
			return component;
		}

		public bool TryGetComponent< T > ( out T component ) where T : Component
		{
			foreach( Component each in components ){
				component = each as T;
				if( component != null )
					return true;
			}
			component = null;
			return false;
		}

		// With no scene to hold the components, a missing one is added on first use.
		public T GetComponent< T > () where T : Component, new()
		{
			T component;
			if( TryGetComponent( out component ) )
				return component;
			return AddComponent< T >();
		}

		// Calls the method of that name on every component that has one, as the engine does.
		public void SendMessage ( string methodName )
		{
			foreach( Component each in components.ToArray() ){
				System.Reflection.MethodInfo method = each.GetType().GetMethod( methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic );
				if( method != null )
					method.Invoke( each, null );
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent< T > () where T : Component, new()
		{
			return gameObject.GetComponent< T >();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Transform parent;
		List< Transform > children = new List< Transform >();

		public string name
		{
			get { return gameObject.name; }
		}

		// A child that is not there yet is made, so that a later Find hands back the same one.
		public Transform Find ( string name )
		{
			foreach( Transform child in children ){
				if( child.name == name )
					return child;
			}
			Transform made = new GameObject( name ).transform;
			made.parent = this;
			children.Add( made );
			return made;
		}

		public IEnumerator GetEnumerator ()
		{
			return children.GetEnumerator();
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3( 1f, 1f, 1f );
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 ( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
