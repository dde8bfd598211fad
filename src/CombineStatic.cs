/*
 * Combines the meshes under OurObj for static batching when Awake runs.
 */
using UnityEngine;

public class CombineStatic : MonoBehaviour {
	
	public GameObject OurObj;
	
	public void Awake()
	{
		StaticBatchingUtility.Combine(OurObj);
	}
}
