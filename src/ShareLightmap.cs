/*
 * On Start, points every listed renderer at lightmap IndexNo, giving each the same scale (TileX,
 * TileY) and offset (OffSetX, OffSetY) within that lightmap.
 */
using UnityEngine;

public class ShareLightmap : MonoBehaviour
{
	private void Start()
	{
		for (int i = 0; i < this.OurRenderer.Length; i++)
		{
			this.OurRenderer[i].lightmapIndex = this.IndexNo;
			this.OurRenderer[i].lightmapScaleOffset = new Vector4(this.TileX, this.TileY, this.OffSetX, this.OffSetY);
		}
	}

	public Renderer[] OurRenderer;

	public int IndexNo;

	public float TileX;

	public float TileY;

	public float OffSetX;

	public float OffSetY;
}
