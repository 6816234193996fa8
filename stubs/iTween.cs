// Stand-in for the iTween tweening plug-in: MoveTo and ScaleTo on "x" with time, delay and the
// onstart/oncomplete messages, and Stop. Each tween is a component on its target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : UnityEngine.MonoBehaviour
{
	public static Hashtable Hash ( params object[] args  )  {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}
	
	public static void MoveTo ( GameObject target , Hashtable args  )  { Afegir(target, args, false); }
	
	public static void ScaleTo ( GameObject target , Hashtable args  )  { Afegir(target, args, true); }
	
	public static void Stop ( GameObject target  )  {
		foreach (Component c in target.components) if (c is iTween) Destroy(c);
	}
	
	static void Afegir ( GameObject target , Hashtable args , bool escala  )  {
		iTween tween = (iTween)target.AddComponent(typeof(iTween));
		tween.args = args;
		tween.escala = escala;
	}
	
	Hashtable args;
	bool escala;
	bool comencat;
	float temps;
	float inici;
	
	public virtual void Update (  )  {
		temps += Time.deltaTime;
		if (temps < Num("delay")) return;
		if (!comencat) {
			comencat = true;
			inici = X;
			Enviar("onstart", null);
		}
		float part = Math.Min(1, (temps - Num("delay")) / Num("time"));
		// This stub interpolates linearly. The real plug-in's default ease type is easeOutExpo, so
		// intermediate positions and scales differ from it, though the end values match.
		X = part < 1 ? inici + (Num("x") - inici) * part : Num("x");
		if (part >= 1) {
			Destroy(this);
			Enviar("oncomplete", args["oncompleteparams"]);
		}
	}
	
	float X {
		get { return escala ? transform.localScale.x : transform.position.x; }
		set {
			if (escala) transform.localScale = new Vector3(value, transform.localScale.y, transform.localScale.z);
			else transform.position = new Vector3(value, transform.position.y, transform.position.z);
		}
	}
	
	float Num ( string clau  )  { return args[clau] == null ? 0 : Convert.ToSingle(args[clau]); }
	
	void Enviar ( string clau , object valor  )  {
		if (args[clau] is string missatge) ((GameObject)(args[clau + "target"] ?? gameObject)).SendMessage(missatge, valor);
	}
}
