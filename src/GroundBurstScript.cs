/*
 * Animates a ground explosion that turns its parent toward the camera and trails the ship along z,
 * then destroys the parent once the frames run out.
 */
using UnityEngine;
using System;
[System.Serializable]
public class GroundBurstScript : MonoBehaviour {
	public GameObject cam;
	public Texture2D[] burstFrame;
	int frameCnt=0;
	int frameCnt3=0;
	public float speed;
	public GameObject ship;
	public float lag;
	public float shipOldZ;
	void Start () {
		cam = GameObject.Find("Main Camera");
		ship=GameObject.Find("Ship");
		shipOldZ=ship.transform.position.z;

	}
	
	// Update is called once per frame
	void Update () {
		transform.parent.gameObject.transform.LookAt(cam.transform.position, Vector3.up);

		RaycastHit hit= new RaycastHit();
		//地面に着くまではラグ減らす
		if (Physics.Raycast (transform.position, -Vector3.up, out hit, 2.0f))lag+=(shipOldZ-ship.transform.position.z)*0.15f;
		else lag+=(shipOldZ-ship.transform.position.z)*0.25f;
		// Lag adds the ship's z change since last frame times 0.15 when ground lies within 2 units
		// below, else 0.25; a ship step of +4 gives -0.6 or -1.0.
		float z=ship.transform.position.z+lag;
		transform.parent.position=new Vector3(transform.parent.position.x,transform.parent.position.y,z);

		shipOldZ=ship.transform.position.z;
	}
	
	void FixedUpdate () {
		//30フレ爆発を10フレにする
		frameCnt=(int)Mathf.Floor(frameCnt3/3);

		// Each texture lasts three fixed steps, so frameCnt passes 10 when frameCnt3 reaches 33.
		if(frameCnt>10){
			
			Destroy(transform.parent.gameObject);
		}
		
		renderer.material.mainTexture = burstFrame[frameCnt];
		frameCnt3++;


		
	}
}
