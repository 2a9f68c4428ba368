/*
 * While the linked card animation's cardGo flag is set, keeps this object's height at yPos + 1
 * every frame.
 */
using UnityEngine;

[System.Serializable]
public class AirBurst2 : MonoBehaviour
{
	public float yPos;
	public CardAnim airBurstScript;
	
	public virtual void Update()
	{
		if (airBurstScript.cardGo)
		{
			Vector3 pos = gameObject.transform.position;
			pos.y = yPos + 1f;
			gameObject.transform.position = pos;
		}
	}
	
	public virtual void Main()
	{
	}
}
