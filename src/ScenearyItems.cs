/*
 * Prepares scenery at scene start and moves shared props between two layouts. Start copies the
 * baked lightmap index and scale-offset from a master renderer onto related renderers, so pieces
 * sharing one bake are lit alike. It briefly activates the broken shack and tent objects so the
 * tag searches can reach them. ChangeSafariItems and ChangeAssassinItems both write into the same
 * Mound, Tent, Shack and PickShovel transforms, each from its own set of coordinate arrays, so
 * whichever runs last decides where those props stand.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScenearyItems : MonoBehaviour
{
	public GameObject LowQualityObj;
	public GameObject HighQualityObj;
	public GameObject WholeSceneObj;
	/// <summary>
	/// GameObj, GameObjs and OurMasterRenderer are scratch fields reused by each lightmap-copy pass
	/// in Start, and each pass overwrites them before reading.
	/// </summary>
	GameObject GameObj;
	GameObject[] GameObjs;
	Renderer OurMasterRenderer;
	
	[Header("Cages")]
	public GameObject Cages;
	[Header("Zip Line")]
	public GameObject ZipLine;
	public Renderer ZipLineRenderer;
	[Header("Tutorial Boxes")]
	public GameObject TutorialBoxesObj;
	public Renderer[] TutorialBoxesRenderer;
	[Header("Tents")]
	public GameObject[] TentsObjs;
	public GameObject[] TentsBrokenObjs;
	[Header("Shacks")]
	public GameObject MasterShackBrokenObj;
	public GameObject[] ShacksObjs;
	public GameObject[] ShacksBrokenObjs;
	[Header("Hives")]
	public GameObject DinoHives;
	public GameObject SafariHives;
	public GameObject SafariBranches;
	public GameObject SafariMounds;
	/// <summary>
	/// Loop counter shared by ChangeSafariItems and ChangeAssassinItems; each loop resets it to
	/// zero before use.
	/// </summary>
	int iLoop;
	[Header("Meerkat Mounds")]
	public GameObject[] MeerkatMounds = new GameObject[40];
	[Header("Build Quest")]
	public GameObject[] BuildItemOn   = new GameObject[70];
	public GameObject[] BuildItemOff   = new GameObject[70];
    public GameObject[] BuildIPickAxeObj = new GameObject[70];
    public GameObject[] BuildChainObj = new GameObject[70];

	[Header("4x4 Dinosaur/Safari Type Scene")]
	public Transform[] MoundTransform = new Transform[24];
	public float[] MoundX    = new float[24];
	public float[] MoundY    = new float[24];
	public float[] MoundZ    = new float[24];
	public float[] MoundRotX = new float[24];
	public float[] MoundRotY = new float[24];
	public float[] MoundRotZ = new float[24];
	public Transform[] TentTransform = new Transform[13];
	public float[] TentX    = new float[13];
	public float[] TentY    = new float[13];
	public float[] TentZ    = new float[13];
	public float[] TentRotX = new float[13];
	public float[] TentRotY = new float[13];
	public float[] TentRotZ = new float[13];
	public Transform[] ShackTransform = new Transform[7];
	public float[] ShackX    = new float[7];
	public float[] ShackY    = new float[7];
	public float[] ShackZ    = new float[7];
	public float[] ShackRotX = new float[7];
	public float[] ShackRotY = new float[7];
	public float[] ShackRotZ = new float[7];
	public Transform[] PickShovelTentTransform = new Transform[12];
	public float[] PickShovelTentX    = new float[12];
	public float[] PickShovelTentY    = new float[12];
	public float[] PickShovelTentZ    = new float[12];
	public float[] PickShovelTentRotX = new float[12];
	public float[] PickShovelTentRotY = new float[12];
	public float[] PickShovelTentRotZ = new float[12];
	public Transform[] PickShovelShackTransform = new Transform[6];
	public float[] PickShovelShackX    = new float[6];
	public float[] PickShovelShackY    = new float[6];
	public float[] PickShovelShackZ    = new float[6];
	public float[] PickShovelShackRotX = new float[6];
	public float[] PickShovelShackRotY = new float[6];
	public float[] PickShovelShackkRotZ = new float[6];

	[Header("Assassin Type Scene")]
	public float[] IslandMoundX = new float[24];
	public float[] IslandMoundY = new float[24];
	public float[] IslandMoundZ = new float[24];
	public float[] IslandMoundRotX = new float[24];
	public float[] IslandMoundRotY = new float[24];
	public float[] IslandMoundRotZ = new float[24];
	public float[] IslandTentX = new float[13];
	public float[] IslandTentY = new float[13];
	public float[] IslandTentZ = new float[13];
	public float[] IslandTentRotX = new float[13];
	public float[] IslandTentRotY = new float[13];
	public float[] IslandTentRotZ = new float[13];
	public float[] IslandShackX = new float[7];
	public float[] IslandShackY = new float[7];
	public float[] IslandShackZ = new float[7];
	public float[] IslandShackRotX = new float[7];
	public float[] IslandShackRotY = new float[7];
	public float[] IslandShackRotZ = new float[7];
	public float[] IslandPickShovelTentX = new float[12];
	public float[] IslandPickShovelTentY = new float[12];
	public float[] IslandPickShovelTentZ = new float[12];
	public float[] IslandPickShovelTentRotX = new float[12];
	public float[] IslandPickShovelTentRotY = new float[12];
	public float[] IslandPickShovelTentRotZ = new float[12];
	public float[] IslandPickShovelShackX = new float[6];
	public float[] IslandPickShovelShackY = new float[6];
	public float[] IslandPickShovelShackZ = new float[6];
	public float[] IslandPickShovelShackRotX = new float[6];
	public float[] IslandPickShovelShackRotY = new float[6];
	public float[] IslandPickShovelShackkRotZ = new float[6];

	/// <summary>
	/// Runs once before the first frame. Every tag lookup below assumes its tagged objects exist in
	/// the scene, and group children are read by position, so child 0 must be the master renderer.
	/// </summary>
	void Start()
	{
		ZipLine.SetActive(false);
		// Each tagged group holds the master at child 0 and two followers at children 1 and 2; a
		// group with fewer than three children makes GetChild throw.
		GameObjs = GameObject.FindGameObjectsWithTag("RockFaceSmushedMaster");
		foreach (GameObject GroupObj in GameObjs)
		{
			// OurMasterRenderer is reassigned per group, so each group's followers copy from their
			// own master.
			OurMasterRenderer = GroupObj.transform.GetChild(0).GetComponent<Renderer>();
			Renderer PipsRenderer            = GroupObj.transform.GetChild(1).GetComponent<Renderer>();
			Renderer GhostRockFaceARenderer = GroupObj.transform.GetChild(2).GetComponent<Renderer>();
			// Copying both index and scale-offset points the follower at the same lightmap texture
			// and the same region of it as the master.
			PipsRenderer.lightmapIndex                   = OurMasterRenderer.lightmapIndex;
			PipsRenderer.lightmapScaleOffset             = OurMasterRenderer.lightmapScaleOffset;
			GhostRockFaceARenderer.lightmapIndex        = OurMasterRenderer.lightmapIndex;
			GhostRockFaceARenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		// FindGameObjectsWithTag returns only active objects, so the broken shacks are switched on
		// first to let the search below find their pieces, then switched off again after the copy.
		for (int Loop = 0; Loop < ShacksBrokenObjs.Length; Loop++)
			ShacksBrokenObjs[Loop].SetActive(true);
		GameObjs = GameObject.FindGameObjectsWithTag("Metal_Shack_A_Broken");
		// A single master serves every broken shack piece: all pieces take this one renderer's
		// lightmap settings rather than a per-group master.
		GameObj = GameObject.FindGameObjectWithTag("Metal_Shack_A_BrokenMaster");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();
		foreach (GameObject PieceObj in GameObjs)
		{
			Renderer PieceRenderer = PieceObj.GetComponent<Renderer>();
			PieceRenderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			PieceRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		// The master stays hidden from here on, as do the broken shacks switched off next.
		MasterShackBrokenObj.SetActive(false);
		for (int Loop = 0; Loop < ShacksBrokenObjs.Length; Loop++)
			ShacksBrokenObjs[Loop].SetActive(false);
			
		// Same activate, search, copy, deactivate sequence as the shacks, applied to the broken
		// tent pieces and their single BrokenTentMaster.
		for (int Loop = 0; Loop < TentsBrokenObjs.Length; Loop++)
			TentsBrokenObjs[Loop].SetActive(true);
		GameObjs = GameObject.FindGameObjectsWithTag("BrokenTent");
		GameObj  = GameObject.FindGameObjectWithTag("BrokenTentMaster");
		OurMasterRenderer = GameObj.GetComponent<Renderer>();
		foreach (GameObject PieceObj in GameObjs)
		{
			Renderer PieceRenderer = PieceObj.GetComponent<Renderer>();
			PieceRenderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			PieceRenderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		for (int Loop = 0; Loop < TentsBrokenObjs.Length; Loop++)
			TentsBrokenObjs[Loop].SetActive(false);
			
		// Roots groups follow the child 0 master layout with two followers; the boulder groups
		// below use three followers at children 1 to 3, so they need at least four children.
		GameObjs = GameObject.FindGameObjectsWithTag("Roots_MasterLOD0");
		foreach (GameObject GroupObj in GameObjs)
		{
			OurMasterRenderer = GroupObj.transform.GetChild(0).GetComponent<Renderer>();
			Renderer RootsALOD0Renderer = GroupObj.transform.GetChild(1).GetComponent<Renderer>();
			Renderer RootsBLOD0Renderer = GroupObj.transform.GetChild(2).GetComponent<Renderer>();
			RootsALOD0Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			RootsALOD0Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
			RootsBLOD0Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			RootsBLOD0Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		GameObjs = GameObject.FindGameObjectsWithTag("Boulder_AMaster");
		foreach (GameObject GroupObj in GameObjs)
		{
			OurMasterRenderer = GroupObj.transform.GetChild(0).GetComponent<Renderer>();
			Renderer BoulderALOD0Renderer = GroupObj.transform.GetChild(1).GetComponent<Renderer>();
			Renderer BoulderALOD1Renderer = GroupObj.transform.GetChild(2).GetComponent<Renderer>();
			Renderer BoulderALOD2Renderer = GroupObj.transform.GetChild(3).GetComponent<Renderer>();
			BoulderALOD0Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderALOD0Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
			BoulderALOD1Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderALOD1Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
			BoulderALOD2Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderALOD2Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		GameObjs = GameObject.FindGameObjectsWithTag("Boulder_BMaster");
		foreach (GameObject GroupObj in GameObjs)
		{
			OurMasterRenderer = GroupObj.transform.GetChild(0).GetComponent<Renderer>();
			Renderer BoulderBLOD0Renderer = GroupObj.transform.GetChild(1).GetComponent<Renderer>();
			Renderer BoulderBLOD1Renderer = GroupObj.transform.GetChild(2).GetComponent<Renderer>();
			Renderer BoulderBLOD2Renderer = GroupObj.transform.GetChild(3).GetComponent<Renderer>();
			BoulderBLOD0Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderBLOD0Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
			BoulderBLOD1Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderBLOD1Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
			BoulderBLOD2Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderBLOD2Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
		GameObjs = GameObject.FindGameObjectsWithTag("Boulder_CMaster");
		foreach (GameObject GroupObj in GameObjs)
		{
			OurMasterRenderer = GroupObj.transform.GetChild(0).GetComponent<Renderer>();
			Renderer BoulderCLOD0Renderer = GroupObj.transform.GetChild(1).GetComponent<Renderer>();
			Renderer BoulderCLOD1Renderer = GroupObj.transform.GetChild(2).GetComponent<Renderer>();
			Renderer BoulderCLOD2Renderer = GroupObj.transform.GetChild(3).GetComponent<Renderer>();
			BoulderCLOD0Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderCLOD0Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
			BoulderCLOD1Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderCLOD1Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
			BoulderCLOD2Renderer.lightmapIndex      = OurMasterRenderer.lightmapIndex;
			BoulderCLOD2Renderer.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
		}
	}

	/// <summary>
	/// Moves every mound, tent, shack and pick-shovel transform to the Safari layout. Five loops
	/// run in a fixed order, each with a hard-coded count; for example the third loop sets
	/// ShackTransform[2] to (ShackX[2], ShackY[2], ShackZ[2]). A null transform or a short array
	/// stops the method partway with an exception, leaving earlier groups moved and later ones
	/// untouched.
	/// </summary>
	public void ChangeSafariItems()
	{
		iLoop = 0;
		while (iLoop < 24)
		{
			// Position is world space, so the values are world coordinates regardless of the
			// transform's parent.
			MoundTransform[iLoop].position = new Vector3(MoundX[iLoop], MoundY[iLoop], MoundZ[iLoop]);
			// Rotation is set as absolute world-space Euler angles in degrees, replacing any
			// earlier rotation rather than adding to it.
			MoundTransform[iLoop].rotation = Quaternion.Euler(MoundRotX[iLoop], MoundRotY[iLoop], MoundRotZ[iLoop]);
			iLoop++;
		}
		iLoop = 0;
		while (iLoop < 13)
		{
			TentTransform[iLoop].position = new Vector3(TentX[iLoop], TentY[iLoop], TentZ[iLoop]);
			TentTransform[iLoop].rotation = Quaternion.Euler(TentRotX[iLoop], TentRotY[iLoop], TentRotZ[iLoop]);
			iLoop++;
		}
		iLoop = 0;
		while (iLoop < 7)
		{
			ShackTransform[iLoop].position = new Vector3(ShackX[iLoop], ShackY[iLoop], ShackZ[iLoop]);
			ShackTransform[iLoop].rotation = Quaternion.Euler(ShackRotX[iLoop], ShackRotY[iLoop], ShackRotZ[iLoop]);
			iLoop++;
		}
		iLoop = 0;
		while (iLoop < 12)
		{
			PickShovelTentTransform[iLoop].position = new Vector3(PickShovelTentX[iLoop], PickShovelTentY[iLoop], PickShovelTentZ[iLoop]);
			PickShovelTentTransform[iLoop].rotation = Quaternion.Euler(PickShovelTentRotX[iLoop], PickShovelTentRotY[iLoop], PickShovelTentRotZ[iLoop]);
			iLoop++;
		}
		iLoop = 0;
		while (iLoop < 6)
		{
			PickShovelShackTransform[iLoop].position = new Vector3(PickShovelShackX[iLoop], PickShovelShackY[iLoop], PickShovelShackZ[iLoop]);
			// The Z rotation comes from PickShovelShackkRotZ, the only Z array with that spelling.
			PickShovelShackTransform[iLoop].rotation = Quaternion.Euler(PickShovelShackRotX[iLoop], PickShovelShackRotY[iLoop], PickShovelShackkRotZ[iLoop]);
			iLoop++;
		}
	}

	/// <summary>
	/// Mirror of ChangeSafariItems with the Island arrays as the source. It moves the same
	/// transforms, so calling one after the other fully replaces the earlier layout.
	/// </summary>
	public void ChangeAssassinItems()
	{
		iLoop = 0;
		while (iLoop < 24)
		{
			MoundTransform[iLoop].position = new Vector3(IslandMoundX[iLoop], IslandMoundY[iLoop], IslandMoundZ[iLoop]);
			MoundTransform[iLoop].rotation = Quaternion.Euler(IslandMoundRotX[iLoop], IslandMoundRotY[iLoop], IslandMoundRotZ[iLoop]);
			iLoop++;
		}
		iLoop = 0;
		while (iLoop < 13)
		{
			TentTransform[iLoop].position = new Vector3(IslandTentX[iLoop], IslandTentY[iLoop], IslandTentZ[iLoop]);
			TentTransform[iLoop].rotation = Quaternion.Euler(IslandTentRotX[iLoop], IslandTentRotY[iLoop], IslandTentRotZ[iLoop]);
			iLoop++;
		}
		iLoop = 0;
		while (iLoop < 7)
		{
			ShackTransform[iLoop].position = new Vector3(IslandShackX[iLoop], IslandShackY[iLoop], IslandShackZ[iLoop]);
			ShackTransform[iLoop].rotation = Quaternion.Euler(IslandShackRotX[iLoop], IslandShackRotY[iLoop], IslandShackRotZ[iLoop]);
			iLoop++;
		}
		iLoop = 0;
		while (iLoop < 12)
		{
			PickShovelTentTransform[iLoop].position = new Vector3(IslandPickShovelTentX[iLoop], IslandPickShovelTentY[iLoop], IslandPickShovelTentZ[iLoop]);
			PickShovelTentTransform[iLoop].rotation = Quaternion.Euler(IslandPickShovelTentRotX[iLoop], IslandPickShovelTentRotY[iLoop], IslandPickShovelTentRotZ[iLoop]);
			iLoop++;
		}
		iLoop = 0;
		while (iLoop < 6)
		{
			PickShovelShackTransform[iLoop].position = new Vector3(IslandPickShovelShackX[iLoop], IslandPickShovelShackY[iLoop], IslandPickShovelShackZ[iLoop]);
			// Reads IslandPickShovelShackkRotZ for Z, matching the spelling of that array's
			// declaration.
			PickShovelShackTransform[iLoop].rotation = Quaternion.Euler(IslandPickShovelShackRotX[iLoop], IslandPickShovelShackRotY[iLoop], IslandPickShovelShackkRotZ[iLoop]);
			iLoop++;
		}
	}
}
