/*
 * Shows artCount as three decimal digits, each renderer taking the texture at its digit's index
 * (237 uses texes[2], [3], [7]); Update shows or hides all three by printOutput.
 */
using UnityEngine;

[System.Serializable]
public class LSAScript1 : MonoBehaviour
{
	public Texture2D[] texes;
	public Renderer aRen;
	public Renderer bRen;
	public Renderer cRen;
	public bool printOutput;
	
	public virtual void Update()
	{
		aRen.enabled = printOutput;
		bRen.enabled = printOutput;
		cRen.enabled = printOutput;
	}
	
	public virtual void UpdateNumbers(int level, int artCount)
	{
		// One 0/1 digit per artifact: 101 shows 1, 0, 1.
		int _hundreds = artCount / 100;
		int _tens = (artCount % 100) / 10;
		int _digits = artCount % 10;
		aRen.material.mainTexture = texes[_hundreds];
		bRen.material.mainTexture = texes[_tens];
		cRen.material.mainTexture = texes[_digits];
	}
}
