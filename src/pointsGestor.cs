/*
 * Runs a draining life bar and a three-digit star counter. empezarPuntuar must run first, since it
 * sets the drain step and finds the text and final-score objects the other methods use. Each
 * Update shrinks barraVida's x scale while LifeController is true; iTween callbacks
 * (volverPuntuar, resetPoints) resume draining or clear counters once a bar tween finishes.
 */
using System;
using UnityEngine;

[Serializable]
public class pointsGestor : UnityEngine.MonoBehaviour
{
	public virtual void empezarPuntuar (  )  {
		tempsDuracio = 60;
		sumaVida = 0.5f;
		LifeController = true;
		barraVidaInici = barraVida.transform.localScale.x ;
		unitX = 0.025f;
		// Step taken each frame, not each second: with barraVidaInici = 2 it is 2*0.025/60 ≈
		// 0.00083, so the bar falls below unitX after about 2370 frames.
		UnitatxTemps = (barraVidaInici * unitX) / tempsDuracio;
		
		sprite = (tk2dTextMesh)GameObject.Find("TextEstrelles").GetComponent("tk2dTextMesh");
		getGestorPunts = GameObject.Find("PivotFin3");
	}
	
	public virtual void Update (  )  {
		if (LifeController) {
			barraVidaNum = UnitatxTemps;
			barraVida.transform.localScale = new Vector3(barraVida.transform.localScale.x - UnitatxTemps,barraVida.transform.localScale.y,barraVida.transform.localScale.z);
			// muerte makes HeroDead fire once; it stays set until resetPoints clears it.
			if (((barraVida.transform.localScale.x  < unitX) && (!muerte))) {
				muerte = true;
				((ControlHero)(GameObject.Find("personatge").GetComponent(typeof(ControlHero))) ).StartCoroutine( ((ControlHero)(GameObject.Find("personatge").GetComponent(typeof(ControlHero))) ).HeroDead("cansat") );
				LifeController = false;
			}
		}
	}
	
	public virtual void cogeMetros ( string anyos  )  {
		spriteYears = (tk2dTextMesh)GameObject.Find("TextYears").GetComponent("tk2dTextMesh");
		spriteYears.text = anyos;
		spriteYears.Commit();
	}
	
	public virtual void cogeBote (  )  {
		
		// Draining stops during the refill tween; volverPuntuar, the tween's oncomplete, turns it
		// back on.
		LifeController = false;
		barraVidaNum = barraVida.transform.localScale.x  + sumaVida;
		// Capped at the starting width: scale 1.8 plus 0.5 gives 2.3, clamped to 2 when
		// barraVidaInici is 2.
		if ((barraVidaNum  > barraVidaInici)) {
			barraVidaNum = barraVidaInici;
		}
		iTween.ScaleTo(barraVida, iTween.Hash("x",barraVidaNum,"time",1,"oncomplete","volverPuntuar","oncompletetarget",gameObject));
	}
	
	public virtual void cogeBoteTurbo (  )  {
		Debug.Log("Turbo");
	}
	
	public virtual void cogeEstrella (  )  {
		
		puntsEstrelles++;
		// Pads to three digits: 7 gives "007", 42 gives "042", 150 stays "150".
		string punts = ("00" + puntsEstrelles);
		if (((puntsEstrelles > 9) && (puntsEstrelles < 100))) {
			punts = ("0" + puntsEstrelles);
		}
		if ((puntsEstrelles > 99)) {
			punts = puntsEstrelles.ToString();
		}
		sprite.text = punts;
		sprite.Commit();
	}
	
	public virtual void reiniciar (  )  {
		
		string punts = "000";
		sprite.text = punts;
		sprite.Commit();
		// resetPoints, which clears counters and muerte, runs only after this 2-second refill
		// ends.
		iTween.ScaleTo(barraVida, iTween.Hash("x",barraVidaInici,"time",2,"oncomplete","resetPoints","oncompletetarget",gameObject));
	}
	
	public virtual void volverPuntuar (  )  {
		LifeController = true;
	}
	
	public virtual void pausePuntuar (  )  {
		LifeController = false;
	}
	
	public virtual void resetPoints (  )  {
		
		estrellitas = 0;
		cyvarexTurbo = false;
		anysrecorreguts = 0;
		muerte = false;
		puntsEstrelles = 0;
		((gestorFinalPoints)(getGestorPunts.GetComponent(typeof(gestorFinalPoints))) ).reiniciarCartelaFin();
	}
	
	public virtual void FinJuegoPuntuar ( bool ganador , int anysRecorreguts  )  {
		((gestorFinalPoints)(getGestorPunts.GetComponent(typeof(gestorFinalPoints))) ).puntuarTime(ganador,puntsEstrelles,anysRecorreguts);
	}
	
	public virtual void Main (  )  {
	}
	
	public UnityEngine.GameObject barraVida;
	
	public float barraVidaNum;
	
	public float tempsDuracio = 60;
	
	public float sumaVida = 0.5f;
	
	public float barraVidaInici;
	
	public int estrellitas;
	
	public bool cyvarexTurbo;
	
	public int anysrecorreguts;
	
	public bool LifeController;
	
	public float UnitatxTemps;
	
	public float unitX;
	
	public bool muerte;
	
	public tk2dTextMesh sprite;
	
	public int puntsEstrelles;
	
	public tk2dTextMesh spriteYears;
	
	public UnityEngine.GameObject getGestorPunts;
	
	public int anysCorreguts;
}
