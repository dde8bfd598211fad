/*
 * Deactivates its own GameObject TimeToWait seconds after each enable; re-enabling starts a new
 * timer.
 */
using UnityEngine;
using System.Collections;

public class DisableObJectAfterTime : MonoBehaviour {
	public float TimeToWait;
	void OnEnable()
	{
		StartCoroutine(StartTimer());
	}
	IEnumerator StartTimer()
	{
		yield return new WaitForSeconds(TimeToWait);
		gameObject.SetActive(false);
	}
}
