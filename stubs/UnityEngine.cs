// A plain stand-in for the Unity engine, which can't run here: it stores and records; it does not render.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine {

	public class Object { public string name; }

	public class GameObject : Object {
		static List<GameObject> all = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string tag;
		public bool active = true;

		public GameObject (string name) { this.name = name; all.Add (this); }
		public static GameObject FindGameObjectWithTag (string tag) => all.FindLast (o => o.tag == tag);
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public void SetActive (bool value) => active = value;

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.DontRequireReceiver)
		{
			foreach (Component component in components)
				component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
		}
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public class Component : Object { public GameObject gameObject; }

	public class MonoBehaviour : Component {
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture> ();
		public AudioSource audio => gameObject.GetComponent<AudioSource> ();
	}

	public class Texture2D : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) => Console.WriteLine ("sound: " + clip.name);
	}

	public class GUIText : Component { public string text; }

	public class GUITexture : Component {
		public Texture2D texture;
		public System.Drawing.RectangleF pixelInset;
		public bool HitTest (System.Numerics.Vector2 position) => pixelInset.Contains (position.X, position.Y);
	}

	public enum TouchPhase { Began, Stationary, Ended, Canceled }

	public struct Touch {
		public System.Numerics.Vector2 position;
		public int fingerId;
		public TouchPhase phase;
	}

	public static class Input {
		/// <summary>
		/// Program.Play assigns this field each touch frame; in Unity, Input.touches is read-only
		/// and filled by the engine.
		/// </summary>
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public static class Application {
		public static RuntimePlatform platform;
		public static int loadedLevel = -1;
		public static string loadedLevelName;
		/// <summary>
		/// Both overloads only record the index or name; Unity's LoadLevel actually loads the
		/// scene.
		/// </summary>
		public static void LoadLevel (int index) => (loadedLevel, loadedLevelName) = (index, null);
		public static void LoadLevel (string name) => (loadedLevel, loadedLevelName) = (-1, name);
	}

	public static class Time { public static float timeScale = 1; }
}
