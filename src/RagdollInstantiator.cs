using UnityEngine;

/// <summary>
/// Puts a ragdoll where the ranger falls when he dies; DestroyDie clears it away.
/// </summary>
public class RagdollInstantiator : MonoBehaviour
{
    public GameObject RagdollPrefab;
    public AIHumanCharacterController AIHumanCharacterController;

    GameObject RagdollObj;
    bool WasDead;

    void Update()
    {
        bool Dead = AIHumanCharacterController.RangerDead;
        if (Dead == true && WasDead == false)
        {
            Transform Ranger = AIHumanCharacterController.HumanTransform;
            RagdollObj = Instantiate(RagdollPrefab, Ranger.position, Ranger.rotation) as GameObject;
        }
        WasDead = Dead;
    }

    public void DestroyDie()
    {
        if (RagdollObj != null)
        {
            Destroy(RagdollObj);
        }
        RagdollObj = null;
    }
}
