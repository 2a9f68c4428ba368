/*
 * Once the ship is within 16 units of frontZ, asks the game master to build colliders for this
 * object with cubeDiv. After that, destroys the object once the ship is more than 8 units past
 * backZ.
 */
using UnityEngine;

[System.Serializable]
public class CubeConvert : MonoBehaviour
{
	public GameMaster gameMaster;
	public Transform ship;
	public bool converted = false;
	public float frontZ;
	public float backZ;
	public int cubeDiv;
	private float dist = 16f;
	
	public virtual void Update()
	{
		if (!converted)
		{
			if (frontZ - ship.position.z < dist)
			{
				gameMaster.makeColls(transform, cubeDiv);
				converted = true;
			}
		}
		else
		{
			if (ship.position.z - backZ > 8)
			{
				Destroy(gameObject);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
