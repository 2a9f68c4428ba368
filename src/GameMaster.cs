using UnityEngine;

[System.Serializable]
public class GameMaster : MonoBehaviour
{
	public int level;
	
	public virtual void Awake()
	{
		level = PlayerPrefs.GetInt("Level",0);
	}
	
	public virtual void makeColls(Transform block, int cubeDiv)
	{
		// Splits the block's unit length along z into cubeDiv equal boxes.
		for (int k = 0; k < cubeDiv; k++)
		{
			BoxCollider _coll = block.gameObject.AddComponent<BoxCollider>();
			_coll.center = new Vector3(0,0,-0.5f + (k + 0.5f) / cubeDiv);
			_coll.size = new Vector3(1,1,1f / cubeDiv);
		}
	}
}
