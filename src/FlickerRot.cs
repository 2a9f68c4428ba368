/*
 * Every timeInc seconds, turns the card child, found directly or under null, to a new random yaw.
 */
using UnityEngine;

[System.Serializable]
public class FlickerRot : MonoBehaviour
{
	private Transform card;
	private float lastTime;
	private float lastRot;
	public float timeInc;
	public void Start() 
	{
		card = transform.Find("card");
		if(!card)
			card = transform.Find("null/card");
		lastTime = Time.time;
	}

	public void Update() 
	{
		if(Time.time - lastTime > timeInc)
		{
			var rebound = Random.Range(0, 360);
			// Rerolls until the angle is at least 20 degrees from the last one; with lastRot 100,
			// the values 81 to 119 are rejected.
			while(Mathf.Abs(rebound-lastRot) < 20)
			{
				rebound = Random.Range(0, 360);
			}
			var cardLocalEulerAngles = card.localEulerAngles;
			cardLocalEulerAngles.y = rebound;
			card.localEulerAngles = cardLocalEulerAngles;
			lastRot = rebound;
			lastTime = Time.time;
		}
	}

	public void Main() 
	{
	}
}
