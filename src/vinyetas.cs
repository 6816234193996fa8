using System;
using UnityEngine;

// Gesior de les vinyetes del principi i el final
// afegeix, canvia imatges i mou les vinyetes
[Serializable]
public class vinyetas : UnityEngine.MonoBehaviour
{
	// inicialitzar 
	public virtual void Start (  )  {
		
		// These assignments override whatever counts were set in the inspector.
		numVinyetas = 3;
		
		numVinyetasFi = 2;
		// numTotal is set here but not read in this class.
		numTotal = numVinyetasFi + numVinyetas;
		numActual = 0;
		// calcular mida escena segons la camara
		
		Width_ = (int)(camara.pixelWidth * (camara.orthographicSize / camara.pixelHeight));
		Height_ = (int)camara.orthographicSize;
	}
	
	// Inici de les vinyetes, 
	// passem per l'acumulador numVinyetas
	public virtual void moureInicials (  )  {
		boolFase = true;
		for (int i = 0; (i < numVinyetas); i++) {
			GameObject vinyeta = null;
			
			
			GameObject pivotVinyeta = new GameObject();
			Debug.Log(("VINYETA " + i));
			pivotVinyeta.transform.parent = Historyeta.transform;
			pivotVinyeta.name = ("PivotVinyeta_" + i);
			vinyeta = (GameObject)UnityEngine.Object.Instantiate(prefab1);
			
			// posar la vinyeta al pivot, situada a la dreta fora de 
			// l'àrea de visió
			vinyeta.transform.position = new Vector3(2000, vinyeta.transform.position.y, vinyeta.transform.position.z);
			vinyeta.transform.parent = pivotVinyeta.transform;
			((VinyetaSimple)(vinyeta.GetComponent(typeof(VinyetaSimple))) ).spriteReciver(("vinyeta" + i));
			
			// Index i staggers each panel's start by (tempsParat + tempsEntra) * i seconds.
			mouVinyeta(pivotVinyeta,i);
		}
		posarCyvarex();
	}
	
	public virtual void posarCyvarex (  )  {
		GameObject vinyeta = null;
		vinyeta = (GameObject)UnityEngine.Object.Instantiate(prefabcyvarex);
		vinyeta.transform.name = "logoCyvarex";
		// col·loquem l'estrella dalt
		vinyeta.transform.position = new Vector3(630, vinyeta.transform.position.y, vinyeta.transform.position.z);
		// Places the logo above the visible height, derived from the camera's orthographic size.
		vinyeta.transform.position = new Vector3(vinyeta.transform.position.x, Height_ + 550, vinyeta.transform.position.z);
		vinyeta.transform.parent = this.transform;
	}
	
	public virtual void treureCyvarex (  )  {
		GameObject cyvarex = null;
		// Found by name, so only one logo should exist at a time or another may be removed.
		cyvarex = GameObject.Find("logoCyvarex");
		UnityEngine.Object.Destroy(cyvarex);
	}
	
	// Final de les vinyetes
	// passem per l'acumulador numVinyetasFi
	public virtual void moureFinals (  )  {
		posarCyvarex();
		boolFase = false;
		numActual = 0;
		for (int i = 0; (i < numVinyetasFi); i++) {
			GameObject vinyeta = null;
			
			
			GameObject pivotVinyeta = new GameObject();
			// Ending panels continue numbering after the opening ones, so sprite names and pivot
			// names do not clash.
			int actualNum = numVinyetas + i;
			pivotVinyeta.transform.parent = Historyeta.transform;
			pivotVinyeta.name = ("PivotVinyeta_" + actualNum);
			Debug.Log(("VINYETA " + pivotVinyeta.name));
			
			vinyeta = (GameObject)UnityEngine.Object.Instantiate(prefab1);
			
			// posar la vinyeta al pivot, situada a la dreta fora de 
			// l'àrea de visió
			vinyeta.transform.position = new Vector3(2000, vinyeta.transform.position.y, vinyeta.transform.position.z);
			vinyeta.transform.parent = pivotVinyeta.transform;
			Debug.Log(("vinyeta+num " + ("vinyeta" + actualNum)));
			((VinyetaSimple)(vinyeta.GetComponent(typeof(VinyetaSimple))) ).spriteReciver(("vinyeta" + actualNum));

			// Local i, not actualNum, is used for delay so the ending sequence starts without
			// waiting for the opening panels.
			mouVinyeta(pivotVinyeta,i);
		}
	}
	
	// moviment de la vinyeta cap a l'esquerra
	public virtual void mouVinyeta ( GameObject vinyeta , int num  )  {
		// Completion passes the pivot itself so marxaVinyeta and destroyVinyeta act on the right
		// panel.
		iTween.MoveTo(vinyeta, iTween.Hash("x",-2000,"time",tempsEntra,"oncomplete","marxaVinyeta","delay",((tempsParat + tempsEntra) * num),"oncompletetarget",gameObject,"oncompleteparams",vinyeta));
	}
	
	// moviment exacte de la vinyeta, pareixa a anar parant-se
	// perquè cal passar-hi varies vegades si el temps és lent
	// es fan desplaçaments de fins a 2 vinyetes sense fer s'aturi
	// el motiu és que vaja amb velocitat el moviment i d'aquesta manera
	// taperem l'espai entre vinyetes
	public virtual void marxaVinyeta ( GameObject AdeuVinyeta  )  {
		// Each panel waits tempsParat in the centre, then leaves to x -5000 and is destroyed on
		// completion.
		iTween.MoveTo(AdeuVinyeta, iTween.Hash("x",-5000,"time",tempsSurt,"delay",tempsParat,"onstart","iniciTweenMarxa","onstarttarget",gameObject,"oncomplete","destroyVinyeta","oncompletetarget",gameObject,"oncompleteparams",AdeuVinyeta));
	}
	
	public virtual void iniciTweenMarxa (  )  {
		if (boolFase) {
			// numActual counts destroyed panels; the scene change fires when the last panel begins
			// leaving, when the numVinyetas - 1 earlier ones have already been destroyed.
			if ((numActual == (numVinyetas - 1))) {
				Debug.Log("INICIMARXA TransitionScenes");
				((ClicksController)(MenuObj.GetComponent(typeof(ClicksController)))).TransitionScenes();
				// Reset so the next phase can count again from zero.
				numActual = 0;
				treureCyvarex();
			}
		} else {
			if ((numActual == (numVinyetasFi - 1))) {
				numActual = 0;
				treureCyvarex();
				Debug.Log("INICIMARXA CartelaFinJuego");
				GestioCartelaFinal();
			}
		}
	}
	
	// va cridant fi de vinyeta,
	// per saber quan s'ha acabat la sèrie de vinyetes
	public virtual void fiVinyetes (  )  {
		Debug.Log("FI VINYETES");
		// hem d'esperar finalitzar tweens abans de destruir
		// sinó els onComplete porten referències perdudes
		
		// Tweens on every pivot are stopped first so no pending completion callback refers to a
		// destroyed pivot.
		foreach (Transform pivotVinyeta in Historyeta.transform) {
			iTween.Stop(pivotVinyeta.transform.gameObject);
			// Destroy is deferred to end of frame in Unity, so the pivots stay valid while this
			// loop continues.
			destroyVinyetes();
		}
		
		// Skipping ends a phase the same way as letting it run out, using boolFase to choose the
		// target.
		GestioCarteles();
		treureCyvarex();
	}
	
	public virtual void GestioCarteles (  )  {
		if (boolFase) {
			Debug.Log("TransitionScenes");
			((ClicksController)(MenuObj.GetComponent(typeof(ClicksController)))).TransitionScenes();
		} else {
			Debug.Log("CartelaFinJuego");
			GestioCartelaFinal();
		}
	}
	
	// enviant el sinal al menú, fem venir la cartela final
	// i traiem el botó de saltar
	public virtual void GestioCartelaFinal (  )  {
		((ClicksController)(MenuObj.GetComponent(typeof(ClicksController)))).CartFinJuegoVenir();
		((ClicksController)(MenuObj.GetComponent(typeof(ClicksController)))).removeSkip();
	}
	
	// va destruim la vinyeta individual
	public virtual void destroyVinyeta ( GameObject obj  )  {
		UnityEngine.Object.Destroy(obj);
		// Every destroyed panel counts toward the end of the current phase.
		numActual++;
	}
	
	// destruim directament els pivots amb les vinyetes
	public virtual void destroyVinyetes (  )  {
		foreach (Transform pivotVinyeta in Historyeta.transform) {
			// Each pivot's panel child goes with it.
			UnityEngine.Object.Destroy(pivotVinyeta.transform.gameObject);
		}
	}
	
	public virtual void Main (  )  {
	}
	
	// parent menú, cridem funció al final vinyetes
	public UnityEngine.GameObject MenuObj;
	
	public UnityEngine.GameObject Historyeta;
	
	// prefabs de les vinyetes
	public UnityEngine.GameObject prefab1;
	
	public UnityEngine.GameObject prefabcyvarex;
	
	// acumulador de vinyetes
	public int numVinyetas = 3;
	
	public int numVinyetasFi = 2;
	
	public int numTotal;
	
	// amplada de la vinyeta
	public int width_Vinyeta = 2000;
	
	public int tempsEntra;
	
	// temps de sortida darrera vinyeta
	public int tempsSurt = 2;
	
	// temps de pausa entre vinyetes
	public int tempsParat;
	
	public int Width_;
	
	public int Height_;
	
	public UnityEngine.Camera camara;
	
	public int numActual;
	
	/// <summary>
	/// True during the opening panels, false during the ending ones.
	/// </summary>
	public bool boolFase;
}
