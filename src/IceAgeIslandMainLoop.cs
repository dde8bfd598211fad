/*
 * Hides the optional waterfall object while a tutorial runs and shows it again afterwards; when
 * WaterfallObj is unassigned, both calls do nothing.
 */
using UnityEngine;

public class IceAgeIslandMainLoop : MonoBehaviour {
	
	public int PartMaxNo;
	public GameObject WaterfallObj;
	//Tutorials
	public GameObject[] TutorialScenearyObj = new GameObject[8];
	
	public void Awake () {
	}
	
	public void TutorialOn() {
		if (WaterfallObj!=null) {
			WaterfallObj.SetActive(false);
		}
	}

	public void TutorialOff() {
		if (WaterfallObj!=null) {
			WaterfallObj.SetActive(true);
		}
	}
}
