/*
 * Moves the object along z each fixed step, its speed easing toward zero at a rate set by
 * slowdown.
 */
using UnityEngine;
using System;
[System.Serializable]
public class GroundSparkTravel : MonoBehaviour {
	public float speed;
	public float slowdown=0.5f;

	void FixedUpdate () {
		
		float z = this.transform.position.z+speed*Time.deltaTime;
		transform.position = new Vector3(transform.position.x, transform.position.y, z);
		speed= Mathf.Lerp(speed,0,Time.deltaTime*slowdown);
	}
}
