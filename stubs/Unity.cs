// Zastupca (stand-in) za Unity: len cleny, ktore hra a priklad volaju. Nic nevykresluje,
// nesimuluje fyziku ani neprehrava zvuk; Slucka spusta snimky tak, ako ich spusta Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static T FindObjectOfType<T>() where T : Object
		{
			return GameObject.scena.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<T>()).FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scena = new List<GameObject>();
		private List<Component> komponenty = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			scena.Add(this);
		}
		public static GameObject Find(string name)
		{
			return scena.FirstOrDefault(o => o.activeSelf && o.name == name);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			// RectTransform nahradi Transform, ako v Unity
			if(c is Transform t)
			{
				komponenty.Remove(transform);
				transform = t;
			}
			komponenty.Add(c);
			return c;
		}
		public T GetComponent<T>() { return komponenty.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return komponenty.OfType<T>().ToArray(); }
		/// <summary>
		/// Looks only at this object, unlike Unity, which also searches its children.
		/// </summary>
		public T GetComponentInChildren<T>() { return GetComponent<T>(); }
		public void SetActive(bool value) { activeSelf = value; }
		/// <summary>
		/// A component without the method is skipped silently, unlike Unity, which by default
		/// reports an error when no component receives the message.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach(Component c in komponenty.ToArray())
				Slucka.zavolaj(c, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool zacal = false;
		public void StartCoroutine(IEnumerator routine) { Slucka.spusti(routine); }
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
	}

	public class RectTransform : Transform
	{
		public Rect rect;
		public Vector2 offsetMax;
	}

	public class Canvas : Behaviour
	{
		public float scaleFactor = 1;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		// otocenie vektora: v + w*t + q x t, kde t = 2 * (q x v)
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
	}

	public static class Mathf
	{
		public static float Cos(float f) { return (float)Math.Cos(f); }
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();
		public static void InitState(int seed) { generator = new System.Random(seed); }
		// rovnomerne nahodne otocenie
		public static Quaternion rotation
		{
			get
			{
				double u1 = generator.NextDouble(), u2 = 2 * Math.PI * generator.NextDouble(), u3 = 2 * Math.PI * generator.NextDouble();
				double a = Math.Sqrt(1 - u1), b = Math.Sqrt(u1);
				return new Quaternion((float)(a * Math.Sin(u2)), (float)(a * Math.Cos(u2)), (float)(b * Math.Sin(u3)), (float)(b * Math.Cos(u3)));
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; internal set; }
		/// <summary>
		/// A fixed 0.02 s per frame times timeScale, unlike Unity, where deltaTime is the measured
		/// frame time.
		/// </summary>
		public static float deltaTime { get { return Slucka.krok * timeScale; } }
	}

	public class WaitForSeconds
	{
		internal float sekundy;
		public WaitForSeconds(float seconds) { sekundy = seconds; }
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Input
	{
		public static HashSet<string> drzane = new HashSet<string>();	// klavesy drzane v tejto snimke
		public static bool GetKey(string name) { return drzane.Contains(name); }
	}

	public static class Application
	{
		public static string dataPath = AppContext.BaseDirectory;
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "kocky");
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string priecinok = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
			if(!Directory.Exists(priecinok) || !Directory.EnumerateFiles(priecinok, Path.GetFileName(path) + ".*").Any())
				return null;
			// Any file whose name matches, whatever its type, comes back as a Texture, unlike
			// Unity, which returns the asset's own type.
			return new Texture { name = Path.GetFileName(path) };
		}
	}

	public class Texture : Object { }

	public class Shader : Object
	{
		/// <summary>
		/// Always returns a shader, unlike Unity, which gives null for an unknown name.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Rigidbody : Component
	{
		public bool useGravity, isKinematic;
		public bool IsSleeping() { return true; }	// nic sa tu samo nehybe
	}

	public class AudioSource : Behaviour
	{
		public void Play() { }
	}

	public enum TextAnchor { UpperCenter }

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		private Dictionary<string, GUIStyle> styly = new Dictionary<string, GUIStyle>();
		public GUIStyle GetStyle(string styleName)
		{
			if(!styly.ContainsKey(styleName))styly[styleName] = new GUIStyle();
			return styly[styleName];
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static Color color;
		public static GUISkin skin = new GUISkin();
		public static List<string> kreslene = new List<string>();	// co OnGUI nakreslilo v poslednej snimke
		public static string klik;	// popis tlacidla, na ktore sa v tejto snimke klikne

		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text)
		{
			kreslene.Add("== " + text + " ==");
			func(id);
			return clientRect;
		}
		public static void Label(Rect position, string text, GUIStyle style) { kreslene.Add(text); }
		public static bool Button(Rect position, string text)
		{
			kreslene.Add("[" + text + "]");
			// Returns true when the label equals GUI.klik, which comes from a typed command,
			// rather than on a mouse click as in Unity.
			return text == klik;
		}
	}

	// Herna slucka, ako ju spusta Unity: Start, Update, korutiny, OnGUI; cas ide po krokoch
	public static class Slucka
	{
		public const float krok = 0.02f;
		private class Korutina
		{
			public IEnumerator beh;
			public float cas;
			public int snimka;
		}
		private static List<Korutina> korutiny = new List<Korutina>();
		private static int snimka = 0;
		public static int pocetKorutin { get { return korutiny.Count; } }

		public static void novaScena()
		{
			GameObject.scena.Clear();
			korutiny.Clear();
			SceneManagement.SceneManager.nacitana = null;
			Time.timeScale = 1;
		}
		private static MonoBehaviour[] spravania()
		{
			return GameObject.scena.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToArray();
		}
		public static void dalsiaSnimka()
		{
			snimka++;
			Time.time += Time.deltaTime;
			foreach(MonoBehaviour b in spravania())
				if(!b.zacal)
				{
					b.zacal = true;
					zavolaj(b, "Start");
				}
			foreach(MonoBehaviour b in spravania())zavolaj(b, "Update");
			foreach(Korutina k in korutiny.ToArray())
				if(k.snimka < snimka && Time.time >= k.cas)pokracuj(k);
			GUI.kreslene.Clear();
			foreach(MonoBehaviour b in spravania())zavolaj(b, "OnGUI");
			GUI.klik = null;
			// nacitanie inej sceny ukonci tuto na konci snimky
			if(SceneManagement.SceneManager.nacitana != null)
			{
				// The scene is only emptied: unlike Unity, no objects of the requested scene are
				// loaded, so nothing runs afterwards.
				GameObject.scena.Clear();
				korutiny.Clear();
			}
		}
		public static void koniec()
		{
			foreach(MonoBehaviour b in spravania())zavolaj(b, "OnApplicationQuit");
		}
		internal static void spusti(IEnumerator beh)
		{
			Korutina k = new Korutina { beh = beh };
			korutiny.Add(k);
			pokracuj(k);
		}
		private static void pokracuj(Korutina k)
		{
			if(!k.beh.MoveNext())
			{
				korutiny.Remove(k);
				return;
			}
			k.snimka = snimka;
			k.cas = k.beh.Current is WaitForSeconds w ? Time.time + w.sekundy : 0;
		}
		// metodu najde podla mena, aj sukromnu, ako Unity
		internal static void zavolaj(object o, string metoda)
		{
			MethodInfo m = o.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				m?.Invoke(o, null);
			}
			catch(TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
		public Color color;
	}

	public class Image : Behaviour
	{
		public Color color;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string nacitana;	// meno sceny, o ktoru sa hra naposledy poziadala
		public static void LoadScene(string sceneName) { nacitana = sceneName; }
	}
}
