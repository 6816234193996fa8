/*
 * Pushes any colliding object named "obstacle" 3 units forward along z and logs each collision.
 */
using System;
using UnityEngine;

[Serializable]
public class nyapaCollisions : UnityEngine.MonoBehaviour
{
	public virtual void OnCollisionEnter ( Collision collisionInfo  )  {
		if (collisionInfo.gameObject.name == "obstacle"){
			
			// Only z changes; a body at z = 4 moves to z = 7.
			float zpos = 3+ collisionInfo.gameObject.rigidbody.position.z;
			Vector3 temp = collisionInfo.gameObject.rigidbody.position;
			collisionInfo.gameObject.rigidbody.position = new Vector3(temp.x,temp.y,zpos);
			
			Debug.Log("m'he Txocat!");
		}
		Debug.Log("NORMAL XOC");
	}
	public virtual void Main (  )  {
	}
}
