/*
 * Points the glow quad at its parent and fades in its tint as the object sinks toward the horizon.
 */
using UnityEngine;

public class SunriseGlowInspector : MonoBehaviour {
public Renderer GlowRenderer;
public float degreeAboveHorizon = 30;


void Update() {
    float angle = 90 - Vector3.Angle(transform.position, Vector3.up);
    transform.LookAt(transform.parent, Vector3.up);
	transform.Rotate(new Vector3(90,0,0));
    // InverseLerp clamps, so t is 1 at or below the horizon and 0 at degreeAboveHorizon or higher;
    // with 30, an elevation of 15° gives alpha 0.125.
    float t = Mathf.InverseLerp(degreeAboveHorizon, 0f, angle);
 
    GlowRenderer.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, t / 4));
}
}
