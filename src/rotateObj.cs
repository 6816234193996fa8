/*
 * Spins its object each frame by Xvel, Yvel and Zvel degrees about the three axes.
 */
using System;
using UnityEngine;

[Serializable]
public class rotateObj : UnityEngine.MonoBehaviour
{
	public virtual void Start (  )  {
	}
	
	public virtual void Update (  )  {
		transform.Rotate(Xvel,Yvel,Zvel);
	}
	
	public virtual void Main (  )  {
	}
	
	public int Xvel;
	
	public int Yvel;
	
	public int Zvel;
}
