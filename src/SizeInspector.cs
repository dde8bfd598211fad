/*
 * Scales the object uniformly from the angle between its position and world up.
 */
using UnityEngine;

public class SizeInspector : MonoBehaviour {
    public float minSize = 10;
    public float maxSize = 20;

    void Update() {
        Vector3 heading = transform.position;
        float angle = Vector3.Angle(heading, Vector3.up);
        float newScale;
        // Angles below 45° use minSize, above 90° use maxSize, and in between it is linear; with
        // 10 and 20, 67.5° gives 15.
        if (angle > 90)
            newScale = maxSize;
        else if (angle < 45)
            newScale = minSize;
        else
            newScale = minSize + (angle - 45) / 45 * (maxSize - minSize);
 
        transform.localScale = new Vector3(newScale, newScale, newScale);
    }
}
