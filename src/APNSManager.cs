/*
 * Empty MonoBehaviour component with no fields or behavior of its own.
 */
using UnityEngine;
using Prime31;

public class APNSManager : MonoBehaviour 
{
}
