/*
 * Turns OurTransform toward target on each LateUpdate, either by a damped slerp or by snapping its
 * local -Z axis onto the target's horizontal direction. Only the snapping mode can also fade a
 * material color's alpha by distance. Start caches the renderer and reads the starting color.
 */
using UnityEngine;

public class SmoothLookAt : MonoBehaviour
{
	public Transform OurTransform;

	public Transform target;

	public float damping = 6f;

	public bool smooth = true;

	private float alpha = 1f;

	private Color color;

	public string property;

	public float minDistance = 10f;

	public bool UseAphaFade;

	private Renderer OurRenderer;

	public void LateUpdate()
	{
		if (target)
		{
			if (smooth)
			{
				Quaternion targetRotation = Quaternion.LookRotation(target.position - OurTransform.position);
				// The slerp factor is deltaTime times damping. With damping 6 at 60 fps it is 0.1,
				// so each frame closes about 10% of the remaining angle.
				OurTransform.rotation = Quaternion.Slerp(OurTransform.rotation, targetRotation, Time.deltaTime * damping);
			}
			else
			{
				Vector3 flatDirection = (new Vector3(target.position.x, OurTransform.position.y, target.position.z) - OurTransform.position).normalized;
				// This maps the local -Z axis, not +Z, onto the flattened direction, so the
				// object's back faces the target and it never tilts up or down.
				OurTransform.rotation = Quaternion.FromToRotation(-Vector3.forward, flatDirection);
				if (UseAphaFade)
				{
					float distance = (target.position - OurTransform.position).magnitude;
					if (distance < minDistance)
					{
						// Alpha eases toward 0 inside minDistance and toward 1 outside it, about
						// 3% per frame at 60 fps.
						alpha = Mathf.Lerp(alpha, 0f, Time.deltaTime * 2f);
					}
					else
					{
						alpha = Mathf.Lerp(alpha, 1f, Time.deltaTime * 2f);
					}
					color.a = Mathf.Clamp(alpha, 0f, 1f);
					this.OurRenderer.material.SetColor(property, color);
				}
			}
		}
	}

	public void Start()
	{
		this.OurRenderer = GetComponent<Renderer>();
		if (GetComponent<Renderer>().material.HasProperty(property))
		{
			color = GetComponent<Renderer>().material.GetColor(property);
		}
		else
		{
			property = string.Empty;
		}
	}
}
