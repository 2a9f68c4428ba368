/*
 * Every timeInc seconds, sets the child named card to a random grey brightness, making it flicker.
 */
using UnityEngine;

[System.Serializable]
public class Flicker : MonoBehaviour
{
	private Transform card;
	private float lastTime;
	public float timeInc;

	public void Start () 
	{
		card = transform.Find("card");
		lastTime = Time.time;
	}

	public void Update () 
	{
		// lastTime resets only when a flicker happens, so each interval is measured from the
		// previous flicker.
		if(Time.time - lastTime > timeInc)
		{
			var flick = Random.Range(0.3f, 1.0f);
			var cardColor = card.renderer.material.color;
			cardColor.b = flick;
			cardColor.r = flick;
			cardColor.g = flick;
			card.renderer.material.color = cardColor;
			lastTime = Time.time;
		}
	}

	public void Main () 
	{
	}
}
