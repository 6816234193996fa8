using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ControlHero : UnityEngine.MonoBehaviour
{
	// el personatge mor per la causa donada
	public virtual IEnumerator HeroDead ( string causa  )  {
		this.causa = causa;
		Debug.Log(("HeroDead " + causa));
		yield break;
	}
	
	public string causa;
}
