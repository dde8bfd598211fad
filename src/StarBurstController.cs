using UnityEngine;

/// <summary>
/// The star burst that marks where the tutorial begins.
/// </summary>
public class StarBurstController : MonoBehaviour
{
    public GameObject StarBurstObj;
    public Transform StarBurstStartTransform;

    public void SetUp()
    {
        transform.position = StarBurstStartTransform.position;
        StarBurstObj.SetActive(true);
    }
}
