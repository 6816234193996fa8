using System;
using UnityEngine;

// Menú: passa del còmic al joc, fa venir la cartela final i treu el botó de saltar
[Serializable]
public class ClicksController : UnityEngine.MonoBehaviour
{
	public virtual void TransitionScenes (  )  {
		((pointsGestor)(gestorPunts.GetComponent(typeof(pointsGestor))) ).empezarPuntuar();
	}
	
	public virtual void CartFinJuegoVenir (  )  {
		iTween.MoveTo(cartelaFin, iTween.Hash("x",0,"time",1));
	}
	
	public virtual void removeSkip (  )  {
		UnityEngine.Object.Destroy(botoSkip);
	}
	
	public UnityEngine.GameObject gestorPunts;
	
	public UnityEngine.GameObject cartelaFin;
	
	public UnityEngine.GameObject botoSkip;
}
