using System;
using UnityEngine;

// Vinyeta: mostra la imatge que li passen
[Serializable]
public class VinyetaSimple : UnityEngine.MonoBehaviour
{
	public virtual void spriteReciver ( string nom  )  {
		((tk2dSprite)(gameObject.GetComponent(typeof(tk2dSprite))) ).SetSprite(nom);
	}
}
