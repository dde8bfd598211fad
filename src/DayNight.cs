using UnityEngine;

/// <summary>
/// The day cycle. While the game is not paused the clock (timeInHours, 0..24) runs a full day in
/// dayLengthInMinutes, the sun turns about DayNightTransform, and the lighting blends toward the
/// enabled time-of-day window that the hour falls in, from what it was when that window began.
/// </summary>
public class DayNight : MonoBehaviour
{
    public float timeInHours;
    public float dayLengthInMinutes = 24.0f;
    public Transform DayNightTransform;
    public TimeOfDayTransition[] timeOfDayTransitions;
    public SceneController SceneController;

    // A new day starts at dawn.
    const float DayStartHour = 6.0f;

    TimeOfDayTransition currentTransition;
    EnvironmentState fromState = new EnvironmentState();
    // The sky last set here; it starts as the day sky.
    float skyboxBlendNow;
    Color skyboxTintNow = Color.white;

    /// <summary>
    /// Back to the morning of a new day.
    /// </summary>
    public void ResetTimeofDay()
    {
        timeInHours = DayStartHour;
        currentTransition = null;
    }

    void Update()
    {
        if (SceneController.GamePaused == true)
        {
            return;
        }

        timeInHours += 24.0f * Time.deltaTime / (dayLengthInMinutes * 60.0f);
        if (timeInHours >= 24.0f)
        {
            timeInHours -= 24.0f;
        }

        // The sun is on the horizon at 6:00, overhead at 12:00 and below the ground at night.
        DayNightTransform.rotation = Quaternion.Euler((timeInHours - DayStartHour) * 15.0f, 0, 0);

        ApplyTransition();
    }

    void ApplyTransition()
    {
        TimeOfDayTransition Window = null;
        float Progress = 0;
        if (timeOfDayTransitions != null)
        {
            foreach (TimeOfDayTransition Transition in timeOfDayTransitions)
            {
                if (Transition == null || Transition.enabled == false || Transition.durationInHours <= 0)
                {
                    continue;
                }
                // Hours since the window began, counted across midnight.
                float HoursIn = timeInHours - Transition.startHour;
                if (HoursIn < 0)
                {
                    HoursIn += 24.0f;
                }
                if (HoursIn < Transition.durationInHours)
                {
                    Window = Transition;
                    Progress = HoursIn / Transition.durationInHours;
                    break;
                }
            }
        }
        if (Window == null)
        {
            return;
        }

        if (Window != currentTransition)
        {
            currentTransition = Window;
            fromState.ambientLight = RenderSettings.ambientLight;
            fromState.fogColor = RenderSettings.fogColor;
            fromState.fogStart = RenderSettings.fogStartDistance;
            fromState.fogEnd = RenderSettings.fogEndDistance;
            fromState.skyboxBlendValue = skyboxBlendNow;
            fromState.skyboxTintColor = skyboxTintNow;
        }

        RenderSettings.ambientLight = Color.Lerp(fromState.ambientLight, Window.ambientLight, Progress);
        RenderSettings.fogColor = Color.Lerp(fromState.fogColor, Window.fogColor, Progress);
        RenderSettings.fogStartDistance = Mathf.Lerp(fromState.fogStart, Window.fogStart, Progress);
        RenderSettings.fogEndDistance = Mathf.Lerp(fromState.fogEnd, Window.fogEnd, Progress);
        skyboxBlendNow = Mathf.Lerp(fromState.skyboxBlendValue, Window.skyboxBlendValue, Progress);
        skyboxTintNow = Color.Lerp(fromState.skyboxTintColor, Window.skyboxTintColor, Progress);
        if (RenderSettings.skybox != null)
        {
            RenderSettings.skybox.SetFloat("_Blend", skyboxBlendNow);
            RenderSettings.skybox.SetColor("_Tint", skyboxTintNow);
        }
    }
}
