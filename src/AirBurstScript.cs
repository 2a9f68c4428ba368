/*
 * Plays a flipbook burst on this renderer. The frame changes every three physics steps, through
 * frames 0 to 9. Each frame the parent is placed at the Ship's position one unit lower in z. After
 * the last frame the parent is destroyed.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class AirBurstScript : MonoBehaviour
{
	public Texture2D[] burstFrame;
	private int frameCnt = 0;
	private int frameCnt2 = 0;
	public GameObject ship;
	
	public virtual void Start()
	{
		ship = GameObject.Find("Ship");
	}
	
	public virtual void Update()
	{
		transform.parent.position = new Vector3(ship.transform.position.x,ship.transform.position.y,ship.transform.position.z - 1);
	}
	
	public virtual void FixedUpdate()
	{
		// Integer division already truncates, so step 7 gives frame 2 and Floor changes nothing.
		frameCnt = (int)Mathf.Floor(frameCnt2 / 3);
		if (frameCnt > 9)
		{
			Destroy(gameObject.transform.parent.gameObject);
		}
		renderer.material.mainTexture = burstFrame[frameCnt];
		frameCnt2++;
	}
	
	public virtual void Main()
	{
	}
}
