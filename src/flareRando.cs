/*
 * Each frame gives the object a uniform random scale between min and max on all axes.
 */
using UnityEngine;

[System.Serializable]
public class flareRando : MonoBehaviour 
{
public float min = 0.33f;
public float max = 0.4f;
private float rando;

void Update () 
{
rando = Random.Range(min, max);
transform.localScale = new Vector3(rando, rando, rando);
}
}
