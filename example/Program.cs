// The start: builds the scene, runs its first frame, then plays the engine's part from typed lines.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Holds the scene that Escena builds, so that Ordre and Estat reach the scoring and comic scripts
/// without a lookup by name. Each Escena call replaces both fields.
/// </summary>
public static class Program
{
	/// <summary>
	/// Ordre looks up command names here first, so when both scripts declare a method with the same
	/// name, this one wins.
	/// </summary>
	public static pointsGestor punts;
	
	/// <summary>
	/// Ordre reaches this only when pointsGestor declares no public instance method of the given
	/// name.
	/// </summary>
	public static vinyetas comic;
	
	// buida l'escena i la munta amb els noms que busquen els scripts
	public static void Escena (  )  {
		Motor.Buidar();
		// Every object is created with the exact name that GameObject.Find calls in this class and
		// in the tests look up, so renaming one breaks those lookups.
		Camera camara = (Camera)new GameObject("camera").AddComponent(typeof(Camera));
		camara.pixelWidth = 1024;
		camara.pixelHeight = 768;
		// Orthographic size is half the view height in world units, so 384 against a 768-pixel
		// height makes one unit one pixel.
		camara.orthographicSize = 384;
		GameObject personatge = new GameObject("personatge");
		personatge.AddComponent(typeof(ControlHero));
		personatge.AddComponent(typeof(nyapaCollisions));
		new GameObject("obstacle").AddComponent(typeof(Rigidbody));
		punts = (pointsGestor)new GameObject("punts").AddComponent(typeof(pointsGestor));
		punts.barraVida = new GameObject("barraVida");
		new GameObject("TextEstrelles").AddComponent(typeof(tk2dTextMesh));
		new GameObject("TextYears").AddComponent(typeof(tk2dTextMesh));
		gestorFinalPoints cartela = (gestorFinalPoints)new GameObject("PivotFin3").AddComponent(typeof(gestorFinalPoints));
		// The card starts off screen at x 2000, and CartFinJuegoVenir tweens it to x 0 over one
		// second.
		cartela.transform.position = new Vector3(2000, 0, 0);
		cartela.textEstrelles = Text("EstrellesFin", cartela.transform);
		cartela.textAnys = Text("YearsFin", cartela.transform);
		ClicksController menu = (ClicksController)new GameObject("menu").AddComponent(typeof(ClicksController));
		menu.gestorPunts = punts.gameObject;
		menu.cartelaFin = cartela.gameObject;
		menu.botoSkip = new GameObject("skip");
		GameObject vinyeta = new GameObject("vinyeta");
		vinyeta.AddComponent(typeof(VinyetaSimple));
		vinyeta.AddComponent(typeof(tk2dSprite));
		comic = (vinyetas)new GameObject("vinyetes").AddComponent(typeof(vinyetas));
		comic.tempsEntra = 1;
		comic.tempsParat = 2;
		comic.camara = camara;
		comic.MenuObj = menu.gameObject;
		comic.Historyeta = new GameObject("Historyeta");
		comic.prefab1 = vinyeta;
		comic.prefabcyvarex = new GameObject("logo");
		((rotateObj)new GameObject("spinner").AddComponent(typeof(rotateObj))).Yvel = 2;
		Motor.Fotograma();
	}
	
	/// <summary>
	/// Creates a named text mesh parented under the card, so that the card's fields and Find by
	/// name reach the same component.
	/// </summary>
	static tk2dTextMesh Text ( string nom , Transform pare  )  {
		GameObject text = new GameObject(nom);
		text.transform.parent = pare;
		return (tk2dTextMesh)text.AddComponent(typeof(tk2dTextMesh));
	}
	
	public static void Main (  )  {
		Escena();
		string linia;
		// Reads until the end of input. Blank or space-only lines are skipped without printing the
		// state.
		while ((linia = Console.ReadLine()) != null) {
			string[] paraules = linia.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (paraules.Length == 0) continue;
			try {
				Ordre(paraules);
			} catch (Exception e) {
				// Methods called through reflection throw TargetInvocationException, so the inner
				// message is the useful one. Parse and index errors arrive unwrapped and have no
				// inner exception.
				Console.WriteLine((e.InnerException ?? e).Message);
			}
			// The state line is printed after every nonblank command, including unknown or failed
			// ones.
			Console.WriteLine(Estat());
		}
	}
	
	// temps S, xoc NOM, o un mètode públic de pointsGestor o vinyetas amb els seus arguments
	public static void Ordre ( string[] paraules  )  {
		if (paraules[0] == "temps") {
			// Seconds become frames at 60 per second, rounded. For example, temps 1.5 runs 90
			// frames, and temps 0.005 rounds 0.3 to zero and runs none. This branch returns before
			// the shared frame at the end.
			for (int i = (int)Math.Round(double.Parse(paraules[1], CultureInfo.InvariantCulture) * 60); i > 0; i--) Motor.Fotograma();
			return;
		}
		if (paraules[0] == "xoc") {
			// SendMessage reaches every component on personatge that defines OnCollisionEnter. The
			// collision carries only the found object, which is null for a name that is not in the
			// scene.
			GameObject.Find("personatge").SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find(paraules[1]) });
		} else {
			MonoBehaviour script = punts;
			// The assignment to script runs only when pointsGestor lacks the method, so script
			// always matches the object that declares metode.
			MethodInfo metode = Metode(punts, paraules[0]) ?? Metode(script = comic, paraules[0]);
			if (metode == null) {
				Console.WriteLine("unknown: " + paraules[0]);
				return;
			}
			// Each parameter takes the next word, converted to its type with invariant culture;
			// for example, FinJuegoPuntuar false 7 gives a bool and an int. Too few words throws
			// an index error, which Main prints, and extra words are ignored.
			metode.Invoke(script, metode.GetParameters().Select((p, i) => Convert.ChangeType(paraules[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
		}
		// what the call destroyed goes at the end of this frame
		Motor.Fotograma();
	}
	
	static MethodInfo Metode ( MonoBehaviour script , string nom  )  {
		// DeclaredOnly restricts the search to methods declared on the script's own class, so
		// inherited MonoBehaviour members are not found. Two overloads with one name make
		// GetMethod throw an ambiguity error.
		return script.GetType().GetMethod(nom, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
	}
	
	public static string Estat (  )  {
		gestorFinalPoints cartela = (gestorFinalPoints)GameObject.Find("PivotFin3").GetComponent(typeof(gestorFinalPoints));
		// logoCyvarex and skip are reported only as present or absent, since commands can destroy
		// them. Every other object looked up must exist, or this line throws. The vinyetes count
		// is Historyeta's direct children, because a Transform enumerates its children.
		return "barra " + punts.barraVida.transform.localScale.x.ToString(CultureInfo.InvariantCulture)
			+ " puntuar " + (punts.LifeController ? "on" : "off")
			+ " estrelles '" + Text("TextEstrelles") + "' anys '" + Text("TextYears")
			+ "' cartela '" + cartela.textEstrelles.text + "' '" + cartela.textAnys.text + "' x " + cartela.transform.position.x
			+ " mort '" + ((ControlHero)GameObject.Find("personatge").GetComponent(typeof(ControlHero))).causa
			+ "' vinyetes " + comic.Historyeta.transform.Cast<Transform>().Count()
			+ " logo " + (GameObject.Find("logoCyvarex") != null) + " skip " + (GameObject.Find("skip") != null)
			+ " gir " + GameObject.Find("spinner").transform.eulerAngles.y + " obstacle " + GameObject.Find("obstacle").transform.position.z;
	}
	
	/// <summary>
	/// Reads the text of the tk2dTextMesh on the named object, for Estat and the tests.
	/// </summary>
	public static string Text ( string nom  )  {
		return ((tk2dTextMesh)GameObject.Find(nom).GetComponent(typeof(tk2dTextMesh))).text;
	}
}
