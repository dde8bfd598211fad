/*
 * When a collider tagged JeepCanyon enters, sends CanyonOff with 400 to AnimalsObj and its
 * children, skipping objects lacking a handler.
 */
using UnityEngine;

public class CanyonRunOff : MonoBehaviour {
	public GameObject AnimalsObj  ;
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "JeepCanyon")  
		    AnimalsObj.BroadcastMessage("CanyonOff",400, SendMessageOptions.DontRequireReceiver);
	}
}
