/*
 * Fills the end-of-game card. puntuarTime stores the winner flag and writes the star and year
 * counts unpadded to the two text meshes, and reiniciarCartelaFin blanks both texts.
 */
using System;
using UnityEngine;

// Cartela del final del joc: estrelles i anys
[Serializable]
public class gestorFinalPoints : UnityEngine.MonoBehaviour
{
	public virtual void puntuarTime ( bool ganador , int estrelles , int anys  )  {
		this.ganador = ganador;
		textEstrelles.text = estrelles.ToString();
		textEstrelles.Commit();
		textAnys.text = anys.ToString();
		textAnys.Commit();
	}
	
	public virtual void reiniciarCartelaFin (  )  {
		textEstrelles.text = "";
		textEstrelles.Commit();
		textAnys.text = "";
		textAnys.Commit();
	}
	
	public bool ganador;
	
	public tk2dTextMesh textEstrelles;
	
	public tk2dTextMesh textAnys;
}
