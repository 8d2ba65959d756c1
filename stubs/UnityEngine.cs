// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var clone = new GameObject { tag = original.tag };
			clone.components = original.components.Select (c => (Component) c.MemberwiseClone ()).ToList ();
			clone.components.ForEach (c => c.gameObject = clone);
			clone.transform.position = position;
			return clone;
		}

		/// <summary>
		/// Removes the object from the scene list at once and ignores t; Unity destroys it after
		/// the delay, at the end of the frame.
		/// </summary>
		public static void Destroy (GameObject obj, float t = 0f) => GameObject.scene.Remove (obj);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object {
		internal static List<GameObject> scene = new ();
		internal List<Component> components = new ();
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new ();

		public GameObject () => scene.Add (this);

		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SendMessage (string methodName, object value = null) {
			foreach (var component in components) {
				var method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke (component, value == null ? null : new[] { value });
			}
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) => scene.Where (o => o.tag == tag).ToArray ();
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
		public void Translate (float x, float y, float z) => position = new Vector3 (position.x + x, position.y + y, position.z + z);
	}

	public record struct Vector2 (float x, float y);
	public record struct Vector3 (float x, float y, float z);
	public struct Quaternion { }
	public class Sprite : Object { }
	public class Collider2D : Component { }
	public class BoxCollider2D : Collider2D { public Vector2 size; }

	/// <summary>
	/// Values live only in memory for the life of the process, whereas Unity saves them to disk.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, float> prefs = new ();
		public static int GetInt (string key) => (int) GetFloat (key);
		public static void SetInt (string key, int value) => prefs[key] = value;
		public static float GetFloat (string key) => prefs.GetValueOrDefault (key);
		public static void SetFloat (string key, float value) => prefs[key] = value;
		public static void DeleteKey (string key) => prefs.Remove (key);
	}

	public static class AudioListener { public static bool pause; }
	public static class Time { public static float deltaTime, timeScale = 1; }
	public static class Random { public static int Range (int min, int max) => System.Random.Shared.Next (min, max); }
	public static class Mathf { public static float Round (float f) => MathF.Round (f); }

	public static class Application {
		public static event Action quitting;
		public static void Quit () => quitting?.Invoke ();
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour { public string text; }
	public class Image : MonoBehaviour { public Sprite sprite; }
	public class Button : MonoBehaviour { public Image image; }
}

namespace UnityEngine.SceneManagement {
	public record struct Scene (string name);

	public static class SceneManager {
		static Scene active;

		/// <summary>
		/// Empties the scene list and switches the active scene immediately; Unity completes a load
		/// in the next frame.
		/// </summary>
		public static void LoadScene (string sceneName) {
			GameObject.scene.Clear ();
			active = new Scene (sceneName);
		}

		public static Scene GetActiveScene () => active;
	}
}
