/*
 * Holds Inspector references for three zombies, an Animation and a ColObj each, plus AllZombieObj;
 * it runs no code.
 */
using UnityEngine;

public class TutorialZombies : MonoBehaviour
{
    public GameObject AllZombieObj;

    [Header("Zombie")]
    public Animation Zombie1Animation;
    public Animation Zombie2Animation;
    public Animation Zombie3Animation;
    public GameObject Zombie1ColObj;
    public GameObject Zombie2ColObj;
    public GameObject Zombie3ColObj;

}
