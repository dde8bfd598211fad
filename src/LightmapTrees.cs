/*
 * Copies baked lightmap placement from one master renderer to every renderer that shares its group
 * tag, so that all instances of a tree model at a given level of detail reuse the master's
 * lightmap. The work runs once, when the component starts. For each pair of tags it finds the
 * single master object, reads its lightmap index and scale-offset, and writes both values into
 * every object that carries the matching copy tag. The three fields are scratch state that each
 * pair overwrites in turn. After the last pair, the object tagged LightmappingTrees is deactivated
 * and destroyed.
 */
using UnityEngine;

/// <summary>
/// Has no per-frame work; all of its effects come from the single call made in Start.
/// </summary>
public class LightmapTrees : MonoBehaviour
{
	/// <summary>
	/// Holds each master object in turn, and finally the LightmappingTrees object; only the latest
	/// assignment is ever read.
	/// </summary>
	private GameObject GameObj;
	/// <summary>
	/// Holds the copies for the current group. FindGameObjectsWithTag returns an empty array rather
	/// than null when no object is active, so an empty group simply skips its loop.
	/// </summary>
	private GameObject[] GameObjs;
	/// <summary>
	/// Holds the renderer of the current group's master. It is replaced before each loop, so a loop
	/// must never run before its own master has been read.
	/// </summary>
	private Renderer OurMasterRenderer;

	// Use this for initialization
	public void Start ()
	{
		// Unity calls Start once, before the object's first frame update, when the scene's objects
		// already exist, so the tag searches can see every active tree placed in the scene.
		ChangeLightMapsTrees ();
	}

	/// <summary>
	/// Repeats the same four steps for each master/copy tag pair, in a fixed order: find the
	/// master, take its Renderer, find all copies, then copy two lightmap properties to each copy.
	/// Tags are matched exactly and case-sensitively. Each tag must be defined in the project's tag
	/// list, or the search throws. Inactive objects are never found.
	/// </summary>
	public void ChangeLightMapsTrees ()
	{

		//Avacado 
		GameObj = GameObject.FindGameObjectWithTag ("AvacadoTree_A_MasterLod0"); 
		// Requires an active object with the master tag. FindGameObjectWithTag returns null when
		// there is none, and then this line throws, so every later group and the final cleanup are
		// skipped. If several objects share the tag, which one is returned is not specified.
		OurMasterRenderer = GameObj.GetComponent<Renderer> (); 
		// Collects every active object with the copy tag. The master carries a different tag, so
		// it is never in this array and is never written to.
		GameObjs = GameObject.FindGameObjectsWithTag ("AvacadoTree_A_LOD0"); 
		foreach (GameObject go in GameObjs) {
			// Each copy needs a Renderer; the values are written onto that copy's own renderer and
			// the master is left unchanged.
			Renderer OurRenderer = go.GetComponent<Renderer> ();
			// lightmapIndex picks which texture in the scene's lightmap array to sample. Copying
			// it alone would point the copy at the right atlas but the wrong region.
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			// The Vector4 maps the mesh's lightmap UVs into the atlas as uv * (x, y) + (z, w). For
			// example, with master values of index 2 and (0.25, 0.25, 0.5, 0.75), a copy's UV (1,
			// 1) lands at (0.75, 1.0) in lightmap 2, the same texels the master samples, so each
			// copy shows the master's baked lighting.
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Each level of detail is paired with its own master tag, so the Lod1 copies take the Lod1
		// master's values, not the Lod0 master's.
		GameObj = GameObject.FindGameObjectWithTag ("AvacadoTree_A_MasterLod1"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer> (); 
		GameObjs = GameObject.FindGameObjectsWithTag ("AvacadoTree_A_LOD1"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer> (); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// The B and C variants repeat the A pattern with their own master tags; no variant shares
		// values with another.
		GameObj = GameObject.FindGameObjectWithTag ("AvacadoTree_B_MasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("AvacadoTree_B_LOD0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("AvacadoTree_B_MasterLod1"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("AvacadoTree_B_LOD1"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer> ();
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("AvacadoTree_C_MasterLod0"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("AvacadoTree_C_LOD0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("AvacadoTree_C_MasterLod1"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("AvacadoTree_C_LOD1"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// BabyTree tags join the letter and "Lod" without an underscore and add a third level,
		// Lod2. These copy tags end in "Lod", while the CoconutPalm copy tags below end in "LOD".
		// Each string must match its registered tag character for character.
		GameObj = GameObject.FindGameObjectWithTag ("BabyTree_AMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("BabyTree_ALod0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("BabyTree_AMasterLod1"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>();
		GameObjs = GameObject.FindGameObjectsWithTag ("BabyTree_ALod1"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Lod2 objects copy from the Lod2 master just as the other levels do. Adding a level means
		// adding a whole block with both tags.
		GameObj = GameObject.FindGameObjectWithTag ("BabyTree_AMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("BabyTree_ALod2"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>();
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("BabyTree_BMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("BabyTree_BLod0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("BabyTree_BMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("BabyTree_BLod1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("BabyTree_BMasterLod2"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("BabyTree_BLod2"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Bamboo_Cluster follows the BabyTree naming and also has three levels.
		GameObj = GameObject.FindGameObjectWithTag ("Bamboo_ClusterMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("Bamboo_ClusterLod0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("Bamboo_ClusterMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("Bamboo_ClusterLod1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("Bamboo_ClusterMasterLod2"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("Bamboo_ClusterLod2");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Canopy_A has only two levels, so no Lod2 tags are searched for it.
		GameObj = GameObject.FindGameObjectWithTag ("Canopy_AMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("Canopy_ALod0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("Canopy_AMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("Canopy_ALod1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Coconut palm variants A, B and C each have three levels. Their master tags end in
		// "MasterLod" plus a digit, and their copy tags end in "LOD" plus the same digit.
		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_AMasterLod0"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_ALOD0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_AMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_ALOD1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_AMasterLod2"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_ALOD2"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_BMasterLod0"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_BLOD0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_BMasterLod1"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_BLOD1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_BMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_BLOD2");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_CMasterLod0"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_CLOD0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_CMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_CLOD1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalm_CMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalm_CLOD2");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// The skinny palm has no underscore before either suffix, unlike the lettered palm
		// variants.
		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalmSkinnyMasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalmSkinnyLOD0"); 
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalmSkinnyMasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalmSkinnyLOD1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("CoconutPalmSkinnyMasterLod2");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("CoconutPalmSkinnyLOD2");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Quercus variants B, C and D have two levels each; no Quercus A pair appears in the list.
		GameObj = GameObject.FindGameObjectWithTag ("QuercusTree_B_MasterLod0"); 
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("QuercusTree_B_LOD0");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("QuercusTree_B_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("QuercusTree_B_LOD1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("QuercusTree_C_MasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("QuercusTree_C_LOD0");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("QuercusTree_C_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("QuercusTree_C_LOD1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("QuercusTree_D_MasterLod0");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("QuercusTree_D_LOD0");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		GameObj = GameObject.FindGameObjectWithTag ("QuercusTree_D_MasterLod1");
		OurMasterRenderer = GameObj.GetComponent<Renderer>(); 
		GameObjs = GameObject.FindGameObjectsWithTag ("QuercusTree_D_LOD1");
		foreach (GameObject go in GameObjs) {
			Renderer OurRenderer = go.GetComponent<Renderer>(); 
			OurRenderer.lightmapIndex = OurMasterRenderer.lightmapIndex;
			OurRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}

		// Reached only after every group above has completed without throwing. It requires an
		// active object with this tag, or the next line throws.
		GameObj = GameObject.FindGameObjectWithTag ("LightmappingTrees");
		// Deactivating first hides the object and its children at once, because Destroy takes
		// effect only at the end of the current frame.
		GameObj.SetActive (false);
		Destroy (GameObj);
	}
}
