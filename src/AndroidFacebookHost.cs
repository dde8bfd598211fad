/*
 * Empty component; Game adds it to its own scene object.
 */
using UnityEngine;

public class AndroidFacebookHost : MonoBehaviour
{
}
