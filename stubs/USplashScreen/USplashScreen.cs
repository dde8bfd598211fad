// Stand-in for the USplashScreen asset: its list of splash screens, each with its time on screen.
using System;
using UnityEngine;

public class USplashScreen : MonoBehaviour
{
    [Serializable]
    public class SplashScreen
    {
        public float m_time;
    }

    public SplashScreen[] m_SplashScreens;
}
