/*
 * Serializable data for time-of-day settings: a named, switchable transition with a start hour and
 * a duration in hours, plus the flare, skybox, fog and ambient values it carries.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TimeOfDayTransition
{
    public string name;
    public bool enabled;
    public float startHour;
    public float durationInHours;
    public float flareStrength;
    public float LensFlareValue;
    public Color ambientLight;
    public float skyboxBlendValue;
    public Color skyboxTintColor;
    public Color fogColor;
    public float fogEnd;
    public float fogStart;
}

/// <summary>
/// Holds the same environment values as a transition, but without its name, enabled flag, start
/// hour or duration.
/// </summary>
[System.Serializable]
public class EnvironmentState
{
    public float flareStrength;
    public float LensFlareValue;
    public float skyboxBlendValue;
    public Color skyboxTintColor;
    public Color fogColor;
    public float fogEnd;
    public float fogStart;
    public Color ambientLight;
}
