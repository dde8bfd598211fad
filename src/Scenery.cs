/*
 * Adapts shared scene materials to the device and lighting mode. On Start, DeviceTest compares the
 * device model and graphics device name against fixed string lists. On a match it sets
 * MaliGPUDevice, scales the terrain splat UVs, and replaces the splat textures with ones loaded
 * from Resources, chosen by the game-mode flags on MenuMainLoop. ChangeMobile and
 * ChangeRealTimeLights are separate public entry points that swap shaders on the same material
 * arrays, one to the mobile or lightmap shader set and one to the realtime set. Because these are
 * Material objects, every renderer that uses one sees each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scenery : MonoBehaviour
{
	/// <summary>
	/// Runs the device check once, when the component starts, so the terrain materials are adjusted
	/// before most later frames draw them.
	/// </summary>
	private void Start()
	{
		this.DeviceTest();
	}

	/// <summary>
	/// The result depends on the device strings and on the MenuMainLoop flags at the moment of the
	/// call. Materials already edited by an earlier call are not restored, so calling this again
	/// after changing modes only overwrites the properties that the new branch sets.
	/// </summary>
	public void DeviceTest()
	{
		// Resets the flag first so the checks that follow fully decide its value, including any
		// value set in the inspector.
		this.MaliGPUDevice = false;
		// Each test is an exact, case-sensitive string comparison. The tests are independent ifs,
		// so any single match sets the flag, and a name that is not in the list exactly leaves it
		// false.
		if (SystemInfo.deviceModel == "Amazon KFAUWI")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.deviceModel == "Amazon KFFOWI")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.deviceModel == "Amazon AFTN")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.deviceModel == "Amazon AFTT")
		{
			this.MaliGPUDevice = true;
		}
		// From here on the comparison is against the graphics device name instead of the device
		// model, so either kind of match is enough.
		if (SystemInfo.graphicsDeviceName == "Mali-55/100 MP")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-200")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-300 MP")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-400")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-400 MP")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-400 MP1")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-400 MP2")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-450")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-450 MP2")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-450 MP3")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-450 MP4")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-470")
		{
			this.MaliGPUDevice = true;
		}
		if (SystemInfo.graphicsDeviceName == "Mali-470 MP4")
		{
			this.MaliGPUDevice = true;
		}
		// On a device with no match, nothing below runs and the materials keep their authored
		// textures and scales.
		if (this.MaliGPUDevice)
		{
			// This branch needs TerrainMaterial to hold at least three entries; indexing a shorter
			// array throws. Every matched device gets a uvScale of 3 on all four splats of
			// materials 0 to 2.
			this.TerrainMaterial[0].SetFloat("_V_T2M_Splat1_uvScale", 3f);
			this.TerrainMaterial[0].SetFloat("_V_T2M_Splat2_uvScale", 3f);
			this.TerrainMaterial[0].SetFloat("_V_T2M_Splat3_uvScale", 3f);
			this.TerrainMaterial[0].SetFloat("_V_T2M_Splat4_uvScale", 3f);
			this.TerrainMaterial[1].SetFloat("_V_T2M_Splat1_uvScale", 3f);
			this.TerrainMaterial[1].SetFloat("_V_T2M_Splat2_uvScale", 3f);
			this.TerrainMaterial[1].SetFloat("_V_T2M_Splat3_uvScale", 3f);
			this.TerrainMaterial[1].SetFloat("_V_T2M_Splat4_uvScale", 3f);
			this.TerrainMaterial[2].SetFloat("_V_T2M_Splat1_uvScale", 3f);
			this.TerrainMaterial[2].SetFloat("_V_T2M_Splat2_uvScale", 3f);
			this.TerrainMaterial[2].SetFloat("_V_T2M_Splat3_uvScale", 3f);
			this.TerrainMaterial[2].SetFloat("_V_T2M_Splat4_uvScale", 3f);
			// Only these two modes touch material 3, so a fourth entry is needed only when one of
			// them is active. Its scale of 0.75 is a quarter of the value given to the other three
			// materials.
			if (this.MenuMainLoop.Safari4x4Game || this.MenuMainLoop.DinoSafariGame)
			{
				this.TerrainMaterial[3].SetFloat("_V_T2M_Splat1_uvScale", 0.75f);
				this.TerrainMaterial[3].SetFloat("_V_T2M_Splat2_uvScale", 0.75f);
				this.TerrainMaterial[3].SetFloat("_V_T2M_Splat3_uvScale", 0.75f);
				this.TerrainMaterial[3].SetFloat("_V_T2M_Splat4_uvScale", 0.75f);
			}
			// The mode blocks that follow are separate ifs, not else-ifs. If more than one flag is
			// true, a later block overwrites the textures that an earlier one set. For example,
			// with AssassinGame and IceAgeGame both set, the ice-age textures are the ones left.
			if (this.MenuMainLoop.AssassinGame)
			{
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffRockUVMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_CracksUVMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_SnowUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffRockUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_SafariGroundUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
			}
			// Differs from the Assassin set in the third splat of materials 0 and 2, and in the
			// first splat of material 2.
			if (this.MenuMainLoop.IceAgeGame || this.MenuMainLoop.ZombieIceAgeGame)
			{
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffRockUVMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_SnowUVMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_SnowUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_CracksUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffRockUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_SnowUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
			}
			// Safari4x4Game also appears in the next block, which overrides part of what this
			// block sets.
			if (this.MenuMainLoop.Safari2Game || this.MenuMainLoop.Safari4x4Game || this.MenuMainLoop.ZombieSafariGame)
			{
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffRockUVMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_SafariGroundUVMali"));
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_SafariGroundUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_CracksUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffRockUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_SafariGroundUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
			}
			// Runs after the shared safari block and overwrites only Splat1. Traced for a
			// "Mali-450 MP2" device with Safari4x4Game set: materials 0 to 2 get scale 3, material
			// 3 gets 0.75, the safari block gives materials 0 to 2 their four textures, and then
			// Splat1 of materials 0 to 3 becomes T_SafariGroundUVMali.
			if (this.MenuMainLoop.Safari4x4Game)
			{
				this.TerrainMaterial[0].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_SafariGroundUVMali"));
				this.TerrainMaterial[1].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_SafariGroundUVMali"));
				this.TerrainMaterial[2].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_SafariGroundUVMali"));
				this.TerrainMaterial[3].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_SafariGroundUVMali"));
			}
			// DinoSafariGame is listed here and also checked first inside, so it takes its own
			// full texture set and skips the shared dino branch.
			if (this.MenuMainLoop.Dino2Game || this.MenuMainLoop.TrophyHuntGame || this.MenuMainLoop.DinoSafariGame || this.MenuMainLoop.ZombieDinoGame || this.MenuMainLoop.ZombieFortress || this.MenuMainLoop.ZombieTrophyGame)
			{
				// In this set, Splat3 loads T_CracksUV rather than a name ending in Mali, for
				// materials 0 to 2.
				if (this.MenuMainLoop.DinoSafariGame)
				{
					this.TerrainMaterial[0].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
					this.TerrainMaterial[0].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffUVMali"));
					this.TerrainMaterial[0].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_CracksUV"));
					this.TerrainMaterial[0].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
					this.TerrainMaterial[1].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
					this.TerrainMaterial[1].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffUVMali"));
					this.TerrainMaterial[1].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_CracksUV"));
					this.TerrainMaterial[1].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
					this.TerrainMaterial[2].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
					this.TerrainMaterial[2].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffUVMali"));
					this.TerrainMaterial[2].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_CracksUV"));
					this.TerrainMaterial[2].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
				}
				else
				{
					// Only material 0's Splat3 depends on the mode here. Dino2Game and
					// ZombieDinoGame get T_CracksUV, and the trophy and fortress modes get
					// T_GroundUV. Materials 1 and 2 always get T_GroundUVMali for Splat3.
					if (this.MenuMainLoop.Dino2Game || this.MenuMainLoop.ZombieDinoGame)
					{
						this.TerrainMaterial[0].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_CracksUV"));
					}
					else
					{
						this.TerrainMaterial[0].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_GroundUV"));
					}
					this.TerrainMaterial[0].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
					this.TerrainMaterial[0].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffRockUVMali"));
					this.TerrainMaterial[0].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
					this.TerrainMaterial[1].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_RockMali"));
					this.TerrainMaterial[1].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffUVMali"));
					this.TerrainMaterial[1].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_GroundUVMali"));
					this.TerrainMaterial[1].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
					this.TerrainMaterial[2].SetTexture("_V_T2M_Splat1", Resources.Load<Texture>("SceneTextures/T_CracksUVMali"));
					this.TerrainMaterial[2].SetTexture("_V_T2M_Splat2", Resources.Load<Texture>("SceneTextures/T_CliffRockUVMali"));
					this.TerrainMaterial[2].SetTexture("_V_T2M_Splat3", Resources.Load<Texture>("SceneTextures/T_GroundUVMali"));
					this.TerrainMaterial[2].SetTexture("_V_T2M_Splat4", Resources.Load<Texture>("SceneTextures/T_SandBeachRipplesUVMali"));
				}
			}
		}
	}

	/// <summary>
	/// Switches to the lightmapped or mobile look. It assumes the grass and tree materials and the
	/// MenuMainLoop reference are assigned, and that the array fields are not null.
	/// </summary>
	public void ChangeMobile()
	{
		// Swaps only the shader. The material keeps its textures and other values, so later calls
		// can switch back and forth.
		this.GrassMaterial.shader = this.GrassShaderMobile;
		this.SafariTreeMaterial.shader = this.SafariTreeShaderMobile;
		// Terrain gets the mobile shader and the LightMapSceneryColor tint. This is the
		// counterpart of the RealLightSceneryColor tint set by ChangeRealTimeLights.
		for (int i = 0; i < this.TerrainMaterial.Length; i++)
		{
			this.TerrainMaterial[i].shader = this.TerrainShaderMobile;
			this.TerrainMaterial[i].color = this.LightMapSceneryColor;
		}
		// When FBVersion is set, solid scenery and game materials use the plain mobile diffuse
		// shader instead of the lightmap one. In both cases the terrain and transparent materials
		// are handled the same way.
		if (this.MenuMainLoop.FBVersion)
		{
			for (int i = 0; i < this.SceneryMaterial.Length; i++)
			{
				this.SceneryMaterial[i].shader = this.SceneryShaderMobileDiffuse;
			}
			for (int i = 0; i < this.GameMaterial.Length; i++)
			{
				this.GameMaterial[i].shader = this.SceneryShaderMobileDiffuse;
			}
		}
		else
		{
			for (int i = 0; i < this.SceneryMaterial.Length; i++)
			{
				this.SceneryMaterial[i].shader = this.SceneryShaderMobileLightmap;
			}
			for (int i = 0; i < this.GameMaterial.Length; i++)
			{
				this.GameMaterial[i].shader = this.SceneryShaderMobileLightmap;
			}
		}
		// Transparent scenery is switched no matter which branch ran above.
		for (int i = 0; i < this.SceneryMaterialTransparant.Length; i++)
		{
			this.SceneryMaterialTransparant[i].shader = this.SceneryShaderTransMobile;
		}
	}

	public void ChangeRealTimeLightsMobile()
	{
	}

	/// <summary>
	/// Realtime counterpart of ChangeMobile. The grass and tree get their wave shaders, and terrain
	/// gets the diffuse shader with the realtime tint.
	/// </summary>
	public void ChangeRealTimeLights()
	{
		this.GrassMaterial.shader = this.GrassShaderWave;
		this.SafariTreeMaterial.shader = this.SafariTreeShaderWave;
		for (int i = 0; i < this.TerrainMaterial.Length; i++)
		{
			this.TerrainMaterial[i].shader = this.TerrainShaderDiffuse;
			this.TerrainMaterial[i].color = this.RealLightSceneryColor;
		}
		// Solid scenery and game materials use the same SceneryShaderMobileDiffuse that
		// ChangeMobile picks when FBVersion is set. For these two arrays, then, the modes differ
		// only when FBVersion is false.
		for (int i = 0; i < this.SceneryMaterial.Length; i++)
		{
			this.SceneryMaterial[i].shader = this.SceneryShaderMobileDiffuse;
		}
		for (int i = 0; i < this.GameMaterial.Length; i++)
		{
			this.GameMaterial[i].shader = this.SceneryShaderMobileDiffuse;
		}
		for (int i = 0; i < this.SceneryMaterialTransparant.Length; i++)
		{
			this.SceneryMaterialTransparant[i].shader = this.SceneryShaderTransDiffuse;
		}
	}

	/// <summary>
	/// Written by DeviceTest on Start. Any inspector value is overwritten then.
	/// </summary>
	public bool MaliGPUDevice;

	/// <summary>
	/// Entries 0 to 2 are edited on matched devices, and entry 3 only in the Safari4x4 and
	/// DinoSafari modes. Both shader-swap methods change every entry.
	/// </summary>
	[Header("Terrain Texture Materials")]
	public Material[] TerrainMaterial;

	[Header("Scenery Texture Materials")]
	public Material[] SceneryMaterial;

	public Material[] SceneryMaterialBillBoard;

	public Material[] SceneryMaterialTransparant;

	[Header("Texture Materials")]
	public Material GrassMaterial;

	public Material SafariTreeMaterial;

	/// <summary>
	/// Colour given to every terrain material by ChangeRealTimeLights.
	/// </summary>
	public Color RealLightSceneryColor;

	/// <summary>
	/// Colour given to every terrain material by ChangeMobile.
	/// </summary>
	public Color LightMapSceneryColor;

	/// <summary>
	/// Gets the same shader as SceneryMaterial in both shader-swap methods.
	/// </summary>
	[Header("Game Texture Materials")]
	public Material[] GameMaterial;

	[Header("Shaders")]
	public Shader TerrainShaderMobile;

	public Shader TerrainShaderDiffuse;

	public Shader TerrainShaderBump;

	[Header("Solid")]
	public Shader SceneryShaderMobileDiffuse;

	public Shader SceneryShaderMobileLightmap;

	public Shader SceneryShaderDiffuse;

	public Shader SceneryShaderCustomDiffuse;

	[Header("Transparent")]
	public Shader SceneryShaderTransMobile;

	public Shader SceneryShaderTransDiffuse;

	public Shader GrassShaderMobile;

	public Shader GrassShaderWave;

	public Shader SafariTreeShaderMobile;

	public Shader SafariTreeShaderWave;

	[Header("Animal Shaders")]
	public Shader AnimalShaderMobileUnlit;

	public Shader AnimalShaderDiffuse;

	/// <summary>
	/// Read for its game-mode flags in DeviceTest and for FBVersion in ChangeMobile, so it must be
	/// assigned before those methods run.
	/// </summary>
	public MenuMainLoop MenuMainLoop;
}
