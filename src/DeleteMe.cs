/*
 * Keeps a quality value and a reference to objects that TreeUpdate activates.
 */
using UnityEngine;

public class DeleteMe : MonoBehaviour {
	
	public int AndroidQuality;
	
	public GameObject DestoryObjects;
	
	private int CheckCount;
	
	
	void OnEnable()
	{
	}
	
	void TreeUpdate()
	{
	    DestoryObjects.SetActive(true);
	}
}
