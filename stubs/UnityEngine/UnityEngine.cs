// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// scripts in src/ and the example call, enough to let the scripts run outside the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform = new Transform();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name) {
			return scene.Find(o => o.active && o.name == name);
		}

		public T GetComponent<T>() {
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls the method of that name, public or not, on each script of the object.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	// Holds the rotation as its angles in degrees.
	public struct Quaternion {
		internal Vector3 angles;
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Each angle reads in 0..360, as the engine gives it.
		public Vector3 eulerAngles {
			get { Vector3 a = rotation.angles; return new Vector3(Degrees(a.x), Degrees(a.y), Degrees(a.z)); }
			set { rotation.angles = value; }
		}

		static float Degrees(float angle) { return (angle % 360 + 360) % 360; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float unscaledDeltaTime; // the frame's real time, set by whoever runs the frames
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public static class Application {
		public static int loadedLevel;
		public static Action<int> load; // builds the scene of that index, set by whoever plays the game

		public static void LoadLevel(int index) {
			GameObject.scene.Clear();
			loadedLevel = index;
			if (load != null)
				load(index);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
