/*
 * Copies baked lightmap placement from a set of master plant renderers onto the other renderers of
 * the same plant variant and detail level, then hides and destroys the object tagged
 * LightmappingPlants. The work runs once from Start through a single method that walks 51 fixed
 * pairs of tags in source order. For each pair it finds one master by tag, reads the master
 * renderer's lightmap index and scale-offset, and writes both onto every active object that
 * carries the target tag. Three fields are reused as scratch storage by every pair, so each block
 * depends only on the lookup it makes itself.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no configuration of its own. Every tag it uses is a string literal inside
/// ChangeLightMapsPlants, so supporting another plant variant or detail level means adding another
/// lookup-and-copy block with its own master tag and target tag.
/// </summary>
public class LightmapPlants : MonoBehaviour
{
    /// <summary>
    /// Holds the object found by the latest single-tag lookup. Each block sets it to that block's
    /// master, and the last step sets it to the LightmappingPlants object. It is overwritten before
    /// each use, so no block relies on the value left by an earlier one.
    /// </summary>
    GameObject GameObj;
    /// <summary>
    /// Renderer of the current master, used as the only source of lightmapIndex and
    /// lightmapScaleOffset in the block's loop. It is reassigned before every loop, so each group
    /// copies from its own master only.
    /// </summary>
    Renderer OurMasterRenderer;
    /// <summary>
    /// Targets of the current block. FindGameObjectsWithTag returns an empty array rather than null
    /// when nothing carries the tag, so a target group with no objects just skips its loop and the
    /// method goes on.
    /// </summary>
    GameObject[] GameObjs;



    // Use this for initialization
    public void Start()
    {

        // Runs the whole copy once, after the scene's objects exist. Objects that are inactive at
        // this moment, or that are created later, are not found by the tag lookups and keep their
        // own lightmap settings.
        ChangeLightMapsPlants();
    }

    /// <summary>
    /// Each block pairs one master tag with one target tag for a single variant at a single detail
    /// level. Most variants have Lod0 to Lod2, while the three GroundCover variants stop at Lod1.
    /// The blocks share no data, so their order matters only because the first block that fails to
    /// find a master ends the method, and later blocks and the final removal then never run.
    /// </summary>
    public void ChangeLightMapsPlants()
    {

        // FindGameObjectWithTag returns one active object with the tag, or null if there is none.
        // If several objects share a master tag, which one is chosen is not defined, so each
        // master tag should be on a single object. A tag that is missing from the project's tag
        // list makes the call throw.
        GameObj = GameObject.FindGameObjectWithTag("BanaPlantAMasterLod0");
        // If no master was found, or the master has no Renderer, reading lightmapIndex below
        // throws and the method stops at that point. Later groups then keep their own lightmap
        // settings, and the LightmappingPlants object is not removed.
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        // Only active objects are returned. A Unity object carries exactly one tag, so the master,
        // which has its own Master tag, is never in this array and keeps its values unchanged.
        GameObjs = GameObject.FindGameObjectsWithTag("BanaLod0");

        // Every matching object gets identical values, so the order in which the loop visits them
        // makes no difference to the result.
        foreach (GameObject currentGameObject in GameObjs)
        {
            // Each tagged target must have a Renderer. A tagged object without one makes the
            // assignment below throw, which also stops every later block and the final removal.
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            // lightmapIndex chooses which baked texture in the scene's lightmap array the renderer
            // samples. Copying it makes each target read the same texture as its master. A master
            // value of -1, which means not lightmapped, likewise turns lightmap sampling off for
            // every target.
            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            // lightmapScaleOffset maps a mesh's lightmap UVs into the chosen texture as uv * (x,
            // y) + (z, w). For example, a master value of (0.25, 0.25, 0.5, 0) sends a lightmap UV
            // of (1, 1) to (0.75, 0.25), so every target samples the same quarter-size patch
            // starting at (0.5, 0). The baked look matches the master only for targets with the
            // same lightmap UV layout. Vector4 is a struct, so each target stores its own copy.
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Same lookup and copy as the block above, for detail level 1 of this variant. Each level
        // reads from its own master, so values are never shared between levels.
        GameObj = GameObject.FindGameObjectWithTag("BanaPlantAMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BanaLod1");

        // Overwrites whatever lightmap values these level 1 renderers had, including values that
        // were baked for them individually.
        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 ends the first Bana variant's set of three blocks. After this loop the fields
        // still point at this group's objects until the next lookup replaces them.
        GameObj = GameObject.FindGameObjectWithTag("BanaPlantAMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BanaLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // For this variant the targets use the tags BanaBLod0 to BanaBLod2, while the masters use
        // BanaPlantBMasterLod0 to BanaPlantBMasterLod2. The pairing comes only from these
        // literals, so renaming either tag in the project means changing it here as well.
        GameObj = GameObject.FindGameObjectWithTag("BanaPlantBMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BanaBLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of the second Bana variant. A failed lookup here leaves every group after this
        // point untouched.
        GameObj = GameObject.FindGameObjectWithTag("BanaPlantBMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BanaBLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of the second Bana variant. This is the last block in which the target tags do
        // not share the master's prefix.
        GameObj = GameObject.FindGameObjectWithTag("BanaPlantBMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BanaBLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }






        // From here the tags follow one pattern: Name_Variant plus MasterLodN for the master and
        // Name_Variant plus LodN for the targets, with N from 0 to 2.
        GameObj = GameObject.FindGameObjectWithTag("SmallPalm_AMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("SmallPalm_ALod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of SmallPalm_A, copied from its own level 1 master, independent of the Lod0
        // block above.
        GameObj = GameObject.FindGameObjectWithTag("SmallPalm_AMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("SmallPalm_ALod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of SmallPalm_A. An empty target array here only skips this loop; a missing
        // master ends the method.
        GameObj = GameObject.FindGameObjectWithTag("SmallPalm_AMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("SmallPalm_ALod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // SmallPalm_B repeats the three blocks of variant A with its own masters, so the two
        // variants can sit in different lightmap textures or patches.
        GameObj = GameObject.FindGameObjectWithTag("SmallPalm_BMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("SmallPalm_BLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of SmallPalm_B.
        GameObj = GameObject.FindGameObjectWithTag("SmallPalm_BMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("SmallPalm_BLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of SmallPalm_B, the last of the SmallPalm blocks.
        GameObj = GameObject.FindGameObjectWithTag("SmallPalm_BMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("SmallPalm_BLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }








        // BananaPlant_Small has a single variant, so only three blocks follow, for Lod0 to Lod2.
        GameObj = GameObject.FindGameObjectWithTag("BananaPlant_SmallMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BananaPlant_SmallLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of BananaPlant_Small.
        GameObj = GameObject.FindGameObjectWithTag("BananaPlant_SmallMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BananaPlant_SmallLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of BananaPlant_Small.
        GameObj = GameObject.FindGameObjectWithTag("BananaPlant_SmallMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BananaPlant_SmallLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }










        // BirdOfParadise_A, levels 0 to 2, each copied from its matching master.
        GameObj = GameObject.FindGameObjectWithTag("BirdOfParadise_AMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BirdOfParadise_ALod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of BirdOfParadise_A.
        GameObj = GameObject.FindGameObjectWithTag("BirdOfParadise_AMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BirdOfParadise_ALod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of BirdOfParadise_A.
        GameObj = GameObject.FindGameObjectWithTag("BirdOfParadise_AMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BirdOfParadise_ALod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // BirdOfParadise_B uses masters separate from variant A, so its targets can point at a
        // different lightmap region.
        GameObj = GameObject.FindGameObjectWithTag("BirdOfParadise_BMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BirdOfParadise_BLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of BirdOfParadise_B.
        GameObj = GameObject.FindGameObjectWithTag("BirdOfParadise_BMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BirdOfParadise_BLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }

        // Level 2 of BirdOfParadise_B.
        GameObj = GameObject.FindGameObjectWithTag("BirdOfParadise_BMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("BirdOfParadise_BLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }










        // Frecynetia_A, levels 0 to 2, keep the same tag pattern.
        GameObj = GameObject.FindGameObjectWithTag("Frecynetia_AMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Frecynetia_ALod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }

        // Level 1 of Frecynetia_A.
        GameObj = GameObject.FindGameObjectWithTag("Frecynetia_AMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Frecynetia_ALod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of Frecynetia_A.
        GameObj = GameObject.FindGameObjectWithTag("Frecynetia_AMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Frecynetia_ALod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // Frecynetia_B, levels 0 to 2, each with its own master.
        GameObj = GameObject.FindGameObjectWithTag("Frecynetia_BMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Frecynetia_BLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of Frecynetia_B.
        GameObj = GameObject.FindGameObjectWithTag("Frecynetia_BMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Frecynetia_BLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of Frecynetia_B.
        GameObj = GameObject.FindGameObjectWithTag("Frecynetia_BMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Frecynetia_BLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }













        // GroundCover variants A, B and C each have two detail levels, Lod0 and Lod1, so six
        // blocks cover them. Objects tagged for a third level of these variants would not be
        // touched by this method.
        GameObj = GameObject.FindGameObjectWithTag("GroundCover_AMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("GroundCover_ALod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }

        // Level 1 of GroundCover_A, the last level handled for this variant.
        GameObj = GameObject.FindGameObjectWithTag("GroundCover_AMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("GroundCover_ALod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // GroundCover_B, level 0.
        GameObj = GameObject.FindGameObjectWithTag("GroundCover_BMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("GroundCover_BLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }

        // GroundCover_B, level 1.
        GameObj = GameObject.FindGameObjectWithTag("GroundCover_BMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("GroundCover_BLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // GroundCover_C, level 0.
        GameObj = GameObject.FindGameObjectWithTag("GroundCover_CMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("GroundCover_CLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }

        // GroundCover_C, level 1, which ends the two-level variants.
        GameObj = GameObject.FindGameObjectWithTag("GroundCover_CMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("GroundCover_CLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }





        // Konahuahnui_A goes back to three detail levels, Lod0 to Lod2.
        GameObj = GameObject.FindGameObjectWithTag("Konahuahnui_AMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Konahuahnui_ALod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }

        // Level 1 of Konahuahnui_A.
        GameObj = GameObject.FindGameObjectWithTag("Konahuahnui_AMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Konahuahnui_ALod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of Konahuahnui_A.
        GameObj = GameObject.FindGameObjectWithTag("Konahuahnui_AMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Konahuahnui_ALod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // Konahuahnui_B, levels 0 to 2, copied from its own masters.
        GameObj = GameObject.FindGameObjectWithTag("Konahuahnui_BMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Konahuahnui_BLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of Konahuahnui_B.
        GameObj = GameObject.FindGameObjectWithTag("Konahuahnui_BMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Konahuahnui_BLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of Konahuahnui_B.
        GameObj = GameObject.FindGameObjectWithTag("Konahuahnui_BMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Konahuahnui_BLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }








        // MediumBush_A, levels 0 to 2.
        GameObj = GameObject.FindGameObjectWithTag("MediumBush_AMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("MediumBush_ALod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }

        // Level 1 of MediumBush_A.
        GameObj = GameObject.FindGameObjectWithTag("MediumBush_AMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("MediumBush_ALod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of MediumBush_A.
        GameObj = GameObject.FindGameObjectWithTag("MediumBush_AMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("MediumBush_ALod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // MediumBush_B, levels 0 to 2.
        GameObj = GameObject.FindGameObjectWithTag("MediumBush_BMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("MediumBush_BLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of MediumBush_B.
        GameObj = GameObject.FindGameObjectWithTag("MediumBush_BMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("MediumBush_BLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of MediumBush_B.
        GameObj = GameObject.FindGameObjectWithTag("MediumBush_BMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("MediumBush_BLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // Sanchezia_A, levels 0 to 2, the last plant but one.
        GameObj = GameObject.FindGameObjectWithTag("Sanchezia_AMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Sanchezia_ALod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }

        // Level 1 of Sanchezia_A.
        GameObj = GameObject.FindGameObjectWithTag("Sanchezia_AMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Sanchezia_ALod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of Sanchezia_A.
        GameObj = GameObject.FindGameObjectWithTag("Sanchezia_AMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Sanchezia_ALod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // Sanchezia_B, levels 0 to 2, the final plant group.
        GameObj = GameObject.FindGameObjectWithTag("Sanchezia_BMasterLod0");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Sanchezia_BLod0");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 1 of Sanchezia_B.
        GameObj = GameObject.FindGameObjectWithTag("Sanchezia_BMasterLod1");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Sanchezia_BLod1");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }


        // Level 2 of Sanchezia_B, the last copy block. Every target's values are set by the time
        // this loop ends.
        GameObj = GameObject.FindGameObjectWithTag("Sanchezia_BMasterLod2");
        OurMasterRenderer = GameObj.GetComponent<Renderer>();

        GameObjs = GameObject.FindGameObjectsWithTag("Sanchezia_BLod2");

        foreach (GameObject currentGameObject in GameObjs)
        {
            Renderer rend = currentGameObject.GetComponent<Renderer>();

            rend.lightmapIndex = OurMasterRenderer.lightmapIndex;
            rend.lightmapScaleOffset = OurMasterRenderer.lightmapScaleOffset;
        }



        // Reached only if every block above found its master and every target had a Renderer. It
        // looks up the single object tagged LightmappingPlants, which must exist, or the next line
        // throws.
        GameObj = GameObject.FindGameObjectWithTag("LightmappingPlants");
        // SetActive(false) takes effect at once, while Destroy removes the object only at the end
        // of the current frame. Deactivating first stops it from rendering or running for the rest
        // of this frame.
        GameObj.SetActive(false);
        // The copied index and scale-offset are plain values already stored on each target
        // renderer, so they stay in place after this object is gone. GameObj is left referring to
        // the destroyed object.
        Destroy(GameObj);
    }
}
