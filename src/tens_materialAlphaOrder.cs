/*
 * At start, puts this object's material in render queue 20, ahead of the standard queues.
 */
using UnityEngine;

[System.Serializable]
public class tens_materialAlphaOrder : MonoBehaviour 
{
    void Start () 
    {
		
		 gameObject.renderer.material.renderQueue = 20;
    }
}
