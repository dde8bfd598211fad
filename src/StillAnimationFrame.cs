/*
 * Holds an Animation on the clips picked by state flags and can pin them to a fixed time so a
 * model shows a still pose. Start runs once and, only when FreezeFrameNo is 0, picks a default
 * freeze time from the species and state flags set in the inspector. Each Update then cross-fades
 * every state clip whose flag is on and copies that clip's current time into FrameNumber. While
 * FreezeFrame is on, it writes FreezeFrameNo back into that clip's time and sets every
 * AnimationState's speed to 0. Turning FreezeFrame off sets speed 1 on all states on the next
 * frame.
 */
using UnityEngine;

public class StillAnimationFrame : MonoBehaviour
{
	/// <summary>
	/// For every state flag that is on, this must hold a clip with the name Update uses. Its
	/// indexer gives no state for a missing name, and reading time from that throws.
	/// </summary>
	public Animation OurAnimation;

	/// <summary>
	/// This is an output, not an input. Each Update overwrites it with a clip's current time, in
	/// seconds as AnimationState.time counts it.
	/// </summary>
	public float FrameNumber;

	/// <summary>
	/// The species flags are read only in Start, to choose a default FreezeFrameNo. Update never
	/// looks at them, so changing one at runtime has no effect.
	/// </summary>
	[Header("Dinosaurs")]
	public bool TRex;

	public bool Raptor;

	public bool Spinosaurus;

	public bool Euoplocephalus;

	public bool Brontosaurus;

	public bool Verlociraptor;

	public bool Stegosaurus;

	public bool Insectorsaurus;

	public bool Dimetrodon;

	public bool Parasaurolophus;

	public bool Dilophosaurus;

	public bool Sarcosuchus;

	public bool Pterdactyl;

	public bool Allosaurus;

	[Header("Ice Age")]
	public bool Diatryma;

	public bool Doedicurus;

	public bool Mammoth;

	public bool Megaloceros;

	public bool Sabertooth;

	public bool Teratorn;

	public bool IceWolf;

	public bool WoolyRhino;

	[Header("Safari")]
	public bool Bee;

	public bool Buffalo;

	public bool FlamingoWalk;

	public bool FlamingoFly;

	public bool Elephant;

	public bool Giraffe;

	public bool Lemur;

	public bool Lion;

	public bool Ostrich;

	public bool Reedbuck;

	public bool Warthog;

	public bool Zebra;

	public bool Wildebeast;

	[Header("Trophy")]
	public bool Badger;

	public bool Bear;

	public bool Bison;

	public bool Eagle;

	public bool Moose;

	public bool Stag;

	public bool WildBoar;

	public bool Wolf;

	[Header("Others")]
	public bool Human;

	public bool Horse;

	[Header("States")]
	public bool Idle;

	public bool Walk;

	public bool Run;

	public bool Die;

	public bool Attack;

	public bool RunLeap;

	public bool Flap;

	public bool Fly;

	[Header("Others")]
	public bool HorseRide;

	public bool HorseRun;

	public bool HumanSteerRight;

	/// <summary>
	/// Checked every frame, so it can be toggled at runtime to freeze or release the pose.
	/// </summary>
	public bool FreezeFrame;

	/// <summary>
	/// A value of 0 tells Start to fill in a default. Any nonzero inspector value is kept as it is,
	/// and Start skips all of its checks.
	/// </summary>
	public float FreezeFrameNo;

	/// <summary>
	/// Each species block assigns FreezeFrameNo independently, and no block stops the ones after
	/// it. With several flags on, the last matching assignment in block order wins. Example: Lion
	/// with Run gives 1.1, while Lion with only Fly on matches nothing and leaves 0.
	/// </summary>
	private void Start()
	{
		// This whole default search runs only when the value is still 0. It does not depend on
		// FreezeFrame, so the default is prepared even if freezing starts later.
		if (FreezeFrameNo == 0f)
		{
			// Human matches only the HorseRide and HumanSteerRight states, not the general states
			// below.
			if (Human)
			{
				if (HorseRide)
				{
					FreezeFrameNo = 1.1f;
				}
				if (HumanSteerRight)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			// Horse matches only HorseRun.
			if (Horse && HorseRun)
			{
				FreezeFrameNo = 1.1f;
			}
			// Allosaurus and TRex match five states: Idle, Walk, Run, Die and Attack. RunLeap is
			// not among them, so Allosaurus with only RunLeap keeps 0.
			if (Allosaurus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (TRex)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			// From here most species also match RunLeap, making six states that give 1.1.
			if (Raptor)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Spinosaurus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Euoplocephalus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Brontosaurus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Verlociraptor)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Stegosaurus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Insectorsaurus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
				// This is the only branch that writes 0. It comes after the other Insectorsaurus
				// checks, so Insectorsaurus with Idle and Fly both on ends at 0 unless a later
				// species block sets 1.1 again.
				if (Fly)
				{
					FreezeFrameNo = 0f;
				}
			}
			if (Dimetrodon)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Parasaurolophus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Dilophosaurus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Sarcosuchus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			// Only Pterdactyl checks Flap. Flap on any other species leaves FreezeFrameNo
			// unchanged.
			if (Pterdactyl)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Flap)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Diatryma)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Doedicurus)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Mammoth)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Megaloceros)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Sabertooth)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Teratorn)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (IceWolf)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (WoolyRhino)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			// The remaining blocks repeat the six-state pattern of Idle, Walk, Run, Die, Attack
			// and RunLeap. Flap and Fly give no default for any of them.
			if (Bee)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Buffalo)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (FlamingoWalk)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (FlamingoFly)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Elephant)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Giraffe)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Lemur)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Lion)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Ostrich)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Reedbuck)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Warthog)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Zebra)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Wildebeast)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Badger)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Bear)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Bison)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Eagle)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Moose)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Badger)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Stag)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (WildBoar)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			if (Wolf)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
			// If no species and state pair matched anywhere above, FreezeFrameNo stays 0. A later
			// freeze then pins the clip at time 0.
			if (Moose)
			{
				if (Idle)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Walk)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Run)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Die)
				{
					FreezeFrameNo = 1.1f;
				}
				if (Attack)
				{
					FreezeFrameNo = 1.1f;
				}
				if (RunLeap)
				{
					FreezeFrameNo = 1.1f;
				}
			}
		}
	}

	/// <summary>
	/// Runs in three passes each frame. It cross-fades the selected clips, reads and optionally
	/// pins their time, then sets every state's speed. Start has already run, so FreezeFrameNo
	/// holds its final default here.
	/// </summary>
	private void Update()
	{
		// Every flag that is on triggers its CrossFade on every frame, in this fixed order, with
		// no check of whether it is already playing.
		if (Idle)
		{
			OurAnimation.CrossFade("Idle");
		}
		if (Walk)
		{
			OurAnimation.CrossFade("Walk");
		}
		if (Run)
		{
			OurAnimation.CrossFade("Run");
		}
		if (Die)
		{
			OurAnimation.CrossFade("Die");
		}
		if (Attack)
		{
			OurAnimation.CrossFade("Attack");
		}
		if (RunLeap)
		{
			OurAnimation.CrossFade("RunLeap");
		}
		// The Flap flag drives the clip named PteradactylFlap, not one named Flap. The Animation
		// must use that name.
		if (Flap)
		{
			OurAnimation.CrossFade("PteradactylFlap");
		}
		if (Fly)
		{
			OurAnimation.CrossFade("Fly");
		}
		if (HorseRide)
		{
			OurAnimation.CrossFade("HorseRide");
		}
		if (HorseRun)
		{
			OurAnimation.CrossFade("HorseRun");
		}
		if (HumanSteerRight)
		{
			OurAnimation.CrossFade("HumanSteerRight");
		}
		// FrameNumber is read before the freeze write. Once speed is 0 and the time stays pinned,
		// it reads back the value written on the frame before.
		if (Idle)
		{
			FrameNumber = this.OurAnimation["Idle"].time;
			// This writes the time every frame rather than once, which holds the pose even if
			// something else moves the clip's time.
			if (FreezeFrame)
			{
				this.OurAnimation["Idle"].time = FreezeFrameNo;
			}
		}
		if (Walk)
		{
			FrameNumber = this.OurAnimation["Walk"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["Walk"].time = FreezeFrameNo;
			}
		}
		if (Run)
		{
			FrameNumber = this.OurAnimation["Run"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["Run"].time = FreezeFrameNo;
			}
		}
		if (Die)
		{
			FrameNumber = this.OurAnimation["Die"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["Die"].time = FreezeFrameNo;
			}
		}
		if (Attack)
		{
			FrameNumber = this.OurAnimation["Attack"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["Attack"].time = FreezeFrameNo;
			}
		}
		if (RunLeap)
		{
			FrameNumber = this.OurAnimation["RunLeap"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["RunLeap"].time = FreezeFrameNo;
			}
		}
		if (Flap)
		{
			FrameNumber = this.OurAnimation["PteradactylFlap"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["PteradactylFlap"].time = FreezeFrameNo;
			}
		}
		// Fly has no default in Start except for Insectorsaurus, where it forces 0. A frozen Fly
		// clip then usually sits at its start unless FreezeFrameNo was set by hand.
		if (Fly)
		{
			FrameNumber = this.OurAnimation["Fly"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["Fly"].time = FreezeFrameNo;
			}
		}
		if (HorseRide)
		{
			FrameNumber = this.OurAnimation["HorseRide"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["HorseRide"].time = FreezeFrameNo;
			}
		}
		if (HorseRun)
		{
			FrameNumber = this.OurAnimation["HorseRun"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["HorseRun"].time = FreezeFrameNo;
			}
		}
		// This is the last block, so with several state flags on, FrameNumber ends up holding the
		// time of the last one in this order.
		if (HumanSteerRight)
		{
			FrameNumber = this.OurAnimation["HumanSteerRight"].time;
			if (FreezeFrame)
			{
				this.OurAnimation["HumanSteerRight"].time = FreezeFrameNo;
			}
		}
		// Speed is applied to every AnimationState in the component, including clips with no flag
		// on. Freezing therefore stops all of them, not just the selected clip.
		if (FreezeFrame)
		{
			foreach (AnimationState state in OurAnimation)
			{
				state.speed = 0f;
			}
		}
		else
		{
			// This runs every frame while not frozen, so any speed other than 1 set on these
			// states elsewhere is overwritten.
			foreach (AnimationState state in OurAnimation)
			{
				state.speed = 1f;
			}
		}
	}
}
