/*
 * Each frame shows or hides the five inherited renderers, wRen to zzRen, by printOutput.
 */
using UnityEngine;

[System.Serializable]
public class LSNScript1 : VCNScript
{
	public bool printOutput;
	public Transform pantherHead;
	
	public virtual void Update()
	{
		wRen.enabled = printOutput;
		xRen.enabled = printOutput;
		yRen.enabled = printOutput;
		zRen.enabled = printOutput;
		zzRen.enabled = printOutput;
	}
}
