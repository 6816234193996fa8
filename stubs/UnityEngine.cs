// Stand-in for the 2D game engine, which these machines lack (not rebuilt): only the members the
// project's scripts call, plus the frame loop (Motor) that plays the engine's own part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3 {
		public float x, y, z;
		public Vector3 ( float x , float y , float z  )  { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + ( Vector3 a , Vector3 b  )  { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - ( Vector3 a , Vector3 b  )  { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}
	
	public class Object {
		internal bool destruit;
		public virtual string name { get; set; }
		
		// copia l'objecte amb la seva posició i els valors dels camps dels seus components
		public static Object Instantiate ( Object original  )  {
			GameObject o = (GameObject)original;
			// The copy keeps the original's name and takes only public fields and no children in
			// this stub, unlike Unity, which adds "(Clone)" to the name and copies the whole
			// hierarchy.
			GameObject copia = new GameObject(o.name);
			copia.transform.position = o.transform.position;
			copia.transform.localScale = o.transform.localScale;
			copia.transform.eulerAngles = o.transform.eulerAngles;
			foreach (Component c in o.components) {
				Component nou = copia.AddComponent(c.GetType());
				foreach (FieldInfo camp in c.GetType().GetFields())
					if (camp.DeclaringType != typeof(Component)) camp.SetValue(nou, camp.GetValue(c));
			}
			return copia;
		}
		
		// es destrueix al final del fotograma
		public static void Destroy ( Object obj  )  {
			if (obj != null && !obj.destruit) {
				obj.destruit = true;
				Motor.destruir.Add(obj);
			}
		}
	}
	
	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public Transform transform;
		
		public GameObject ( string nom = "New Game Object"  )  {
			name = nom;
			transform = new Transform { gameObject = this };
			Motor.escena.Add(this);
		}
		
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		
		public Component GetComponent ( Type tipus  )  { return components.Find(c => tipus.IsInstanceOfType(c)); }
		
		public Component GetComponent ( string tipus  )  { return components.Find(c => c.GetType().Name == tipus); }
		
		public Component AddComponent ( Type tipus  )  {
			Component c = (Component)Activator.CreateInstance(tipus);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		
		// crida el mètode de cada component que el té, amb el valor si el demana
		public void SendMessage ( string nom , object valor = null  )  {
			// A name that no component has is silently ignored here, unlike Unity, which logs an
			// error by default.
			foreach (Component c in components.ToArray()) Motor.Cridar(c, nom, valor);
		}
		
		public static GameObject Find ( string nom  )  { return Motor.escena.Find(g => g.name == nom); }
	}
	
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}
	
	public class Transform : Component, IEnumerable {
		Transform pare;
		Vector3 local;
		List<Transform> fills = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		
		public Vector3 position {
			get { return pare == null ? local : pare.position + local; }
			set { local = pare == null ? value : value - pare.position; }
		}
		
		// en canviar de pare es manté la posició al món
		public Transform parent {
			get { return pare; }
			set {
				Vector3 mon = position;
				if (pare != null) pare.fills.Remove(this);
				pare = value;
				if (pare != null) pare.fills.Add(this);
				position = mon;
			}
		}
		
		public void Rotate ( float x , float y , float z  )  {
			eulerAngles = new Vector3((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
		}
		
		public IEnumerator GetEnumerator (  )  { return fills.ToArray().GetEnumerator(); }
	}
	
	public class MonoBehaviour : Component {
		internal bool iniciat;
		
		// el primer pas ara, els altres un a cada fotograma
		public void StartCoroutine ( IEnumerator rutina  )  {
			// Every yielded value waits exactly one frame here, so WaitForSeconds and similar
			// yield instructions don't delay as they do in Unity.
			if (rutina.MoveNext()) Motor.rutines.Add(rutina);
		}
	}
	
	public class Rigidbody : Component {
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
	}
	
	public class Camera : Component {
		public int pixelWidth;
		public int pixelHeight;
		public float orthographicSize;
	}
	
	public class Collision {
		public GameObject gameObject;
	}
	
	public static class Debug {
		public static void Log ( object missatge  )  { Console.WriteLine(missatge); }
	}
	
	public static class Time {
		/// <summary>
		/// Fixed at one sixtieth of a second in this stub, unlike Unity, which measures each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}
	
	// el bucle de fotogrames del motor
	public static class Motor {
		internal static List<GameObject> escena = new List<GameObject>();
		internal static List<IEnumerator> rutines = new List<IEnumerator>();
		internal static List<Object> destruir = new List<Object>();
		
		public static void Buidar (  )  {
			escena.Clear();
			rutines.Clear();
			destruir.Clear();
		}
		
		// un fotograma: Start una vegada i Update a cada script, un pas de cada rutina, i les destruccions
		public static void Fotograma (  )  {
			foreach (GameObject g in escena.ToArray())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour script && !script.destruit && !g.destruit) {
						if (!script.iniciat) {
							script.iniciat = true;
							Cridar(script, "Start", null);
						}
						Cridar(script, "Update", null);
					}
			rutines.RemoveAll(rutina => !rutina.MoveNext());
			foreach (Object obj in destruir) {
				if (obj is GameObject g) Treure(g);
				else ((Component)obj).gameObject.components.Remove((Component)obj);
			}
			destruir.Clear();
		}
		
		static void Treure ( GameObject g  )  {
			g.transform.parent = null;
			escena.Remove(g);
			foreach (Transform fill in g.transform) Treure(fill.gameObject);
		}
		
		internal static void Cridar ( Component c , string nom , object valor  )  {
			// Only public methods are found here, unlike Unity, which also calls private Start and
			// Update.
			MethodInfo metode = c.GetType().GetMethod(nom);
			if (metode != null) metode.Invoke(c, metode.GetParameters().Length == 0 ? null : new[] { valor });
		}
	}
}
