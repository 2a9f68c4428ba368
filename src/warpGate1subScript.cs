/*
 * Shrinks this object to zero scale while its parent's warpGateScript is in phase 2, found once in
 * Start on the parent.
 */
using System;
using UnityEngine;

[Serializable]
public class warpGate1subScript : MonoBehaviour
{
    public warpGateScript gateScript;

    public virtual void Start()
    {
        gateScript = transform.parent.GetComponent(typeof(warpGateScript)) as warpGateScript;
    }

    public virtual void Update()
    {
        if(gateScript.gatePhase == 2)
        {
            transform.localScale = new Vector3(0,0,0);
        }
    }
}
