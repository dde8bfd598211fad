/*
 * Deactivates its own GameObject whenever SctachTouched is called.
 */
using UnityEngine;

public class ScratchTouch : MonoBehaviour
{
	private void Start()
	{
	}

	public void SctachTouched()
	{
		base.gameObject.SetActive(false);
	}
}
