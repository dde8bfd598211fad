/*
 * Drives a randomized rain cycle frame by frame. While dry and the snow object is inactive, it
 * rolls for rain to start. It then raises RainScript.RainIntensity in steps to a random peak,
 * holds there for a random time, and lowers it back to zero. SetUp rerolls the timing and rate
 * values at Awake and at each new shower.
 */
using System;
using DigitalRuby.RainMaker;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Rain : MonoBehaviour
{
	public bool RainAvailable;
	public bool Raining;
	public bool RainMiddle;
	public bool RainReverse;
	public float RainRate;
	public float RainRaiseRate;
	public float RainHighLimit;
	public float RainLowerRate;
	public float RainMiddleRnd;
	public int RainCount;
	public int RainCountMax;
	public int RainStartCount;
	public int RainStartRnd;
	public GameObject SnowObj;
	public RainScript RainScript;
	public int HowmanyTimesRained;

	private void Awake() { SetUp(); }

	void Update()
	{
		if (RainAvailable)
		{
			if (Raining)
			{
				// Counts frames; intensity changes only once every RainCountMax frames, so a
				// larger value gives a slower shower.
				RainCount = RainCount + 1;
				if (RainCount >= RainCountMax)
				{
					RainCount = 0;
					if (!RainReverse)
					{
						RainRate = RainRate + RainRaiseRate;
						if (RainRate > 1)
							RainRate = 1;
						RainScript.RainIntensity = RainRate;
						if (RainRate >= RainHighLimit)
						{
							RainMiddle   = true;
							RainReverse = true;
						}
					}
					else
					{
						if (RainMiddle)
						{
							// The integer overload returns 0 to 49, so each step has a 1 in 50
							// chance of leaving the peak.
							RainMiddleRnd = UnityEngine.Random.Range(0, 50);
							
							if (RainMiddleRnd == 5)
								RainMiddle = false;
						}
						else
						{
							RainRate = RainRate - RainLowerRate;
							if (RainRate <= 0)
							{
								Raining = false;
								RainCount = 0;
							}
							if (RainRate < 0)
								RainRate = 0;
							RainScript.RainIntensity = RainRate;
						}
					}
				}
			}
			else
			{
				// No rain can begin while snow is showing.
				if (SnowObj.activeSelf)
					return;
				RainCount = RainCount + 1;
				if (RainCount >= RainStartCount)
				{
					RainCount     = 0;
					// Roll of 0 to 399 where only 50 starts rain, a 1 in 400 chance every
					// RainStartCount frames.
					RainStartRnd = UnityEngine.Random.Range(0, 400);
					if (RainStartRnd == 50)
					{
						Raining = true;
						SetUp();
					}
				}
			}
		}
	}

	private void SetUp()
	{
		RainCount     = 0;
		RainReverse = false;
		RainStartCount    = UnityEngine.Random.Range(30,   300);
		RainCountMax     = UnityEngine.Random.Range(3,  100);
		RainRaiseRate = UnityEngine.Random.Range(0.01f,   0.05f);
		RainHighLimit    = UnityEngine.Random.Range(0.3f,    1);
		RainLowerRate = UnityEngine.Random.Range(0.01f,   0.05f);
	}
}
