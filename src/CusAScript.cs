/*
 * Shows the stored ArtCount as three digits, each with a shadow copy, next to fixed digits 1, 8
 * and 0 that also have shadows. Leading zeros use texture index 10, so texes and texesShad need at
 * least 11 entries.
 */
using UnityEngine;

[System.Serializable]
public class CusAScript : MonoBehaviour
{
	public Texture2D[] texes;
	public Texture2D[] texesShad;
	public Renderer hundredValue;
	public Renderer tenValue;
	public Renderer digitValue;
	public Renderer oneObj;
	public Renderer eightObj;
	public Renderer zeroObj;
	public Renderer hundredValueShadow;
	public Renderer tenValueShadow;
	public Renderer digitValueShadow;
	public Renderer oneObjShadow;
	public Renderer eightObjShadow;
	public Renderer zeroObjShadow;
	
	public virtual void Start()
	{
		updateNumbers();
	}
	
	public virtual void updateNumbers()
	{
		int _allVal = PlayerPrefs.GetInt("ArtCount",0);
		// Integer division already truncates, so Floor changes nothing here, e.g. 347 gives 3, 4
		// and 7.
		int _hundreds = (int)Mathf.Floor(_allVal / 100);
		int _tens = (int)Mathf.Floor((_allVal % 100) / 10);
		int _digits = _allVal % 10;
		// e.g. 7 gives hundreds 0→10 and tens 0→10, showing index 10, index 10, 7. 45 gives 10, 4,
		// 5. 105 keeps its tens 0 because hundreds is 1.
		if (_hundreds == 0)
		{
			_hundreds = 10;
		}
		if (_hundreds == 10 && _tens == 0)
		{
			_tens = 10;
		}
		hundredValue.material.mainTexture = texes[_hundreds];
		hundredValueShadow.material.mainTexture = texesShad[_hundreds];
		tenValue.material.mainTexture = texes[_tens];
		tenValueShadow.material.mainTexture = texesShad[_tens];
		digitValue.material.mainTexture = texes[_digits];
		digitValueShadow.material.mainTexture = texesShad[_digits];
		oneObj.material.mainTexture = texes[1];
		eightObj.material.mainTexture = texes[8];
		zeroObj.material.mainTexture = texes[0];
		oneObjShadow.material.mainTexture = texesShad[1];
		eightObjShadow.material.mainTexture = texesShad[8];
		zeroObjShadow.material.mainTexture = texesShad[0];
	}
	
	public virtual void Main()
	{
	}
}
