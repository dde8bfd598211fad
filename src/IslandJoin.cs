/*
 * On Start, gives every listed renderer one lightmap index and a tiling-and-offset packed as
 * (TileX, TileY, OffSetX, OffSetY).
 */
using UnityEngine;


public class IslandJoin : MonoBehaviour {

	public Renderer[] OurRenderer;
	public int IndexNo;
	public float TileX;
	public float TileY;
	public float OffSetX;
	public float OffSetY;


	private void Start () {
		for (int r = 0; r < OurRenderer.Length; r++) {
			OurRenderer[r].lightmapIndex = IndexNo;
			OurRenderer[r].lightmapScaleOffset = new Vector4 (TileX,TileY,OffSetX,OffSetY);
		}
		
	}
}
