using UnityEngine;

/// <summary>
/// Forces the weapon into the holster on start and again every frame, so it cannot stay drawn while
/// this component is enabled.
/// </summary>
public class HolsterGun : MonoBehaviour {
	public WeaponStateController WeaponStateController;
	// Use this for initialization
	private void Start () {
	WeaponStateController.HolsterGun();	
	}
	
	// Update is called once per frame
	private void Update () {
	WeaponStateController.HolsterGun();	
	}
}
