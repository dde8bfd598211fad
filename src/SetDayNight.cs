/*
 * On Start, sets the DayNight hour, makes the scene controller's paused flag match isPaused, and
 * fixes the fog end distance at 100.
 */
using UnityEngine;

public class SetDayNight : MonoBehaviour
{
	private void Start()
	{
		this.DayNight.timeInHours = this.DayNightHrsTime;
		if (this.isPaused)
		{
			this.DayNight.SceneController.GamePaused = true;
		}
		else
		{
			this.DayNight.SceneController.GamePaused = false;
		}
		RenderSettings.fogEndDistance = 100f;
	}

	public float DayNightHrsTime;

	public bool isPaused;

	public DayNight DayNight;
}
