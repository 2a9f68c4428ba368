/*
 * Coroutines fade the renderer material's alpha from 0 up to 1 or from 1 down to 0 over dur
 * seconds, one step per frame; fadeOut then destroys the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IntroCardAnim : MonoBehaviour
{
	public float dur;
	
	public virtual IEnumerator fadeIn()
	{
		float _a = 0;
		while (_a < 1)
		{
			_a = Mathf.Clamp01(_a + Time.deltaTime / dur);
			Color _c = renderer.material.color;
			_c.a = _a;
			renderer.material.color = _c;
			yield return null;
		}
	}
	
	public virtual IEnumerator fadeOut()
	{
		float _a = 1;
		while (_a > 0)
		{
			_a = Mathf.Clamp01(_a - Time.deltaTime / dur);
			Color _c = renderer.material.color;
			_c.a = _a;
			renderer.material.color = _c;
			yield return null;
		}
		Destroy(gameObject);
	}
}
