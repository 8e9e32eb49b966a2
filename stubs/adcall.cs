// Stand-in for the ad component (ads are not rebuilt here): it only holds the ad state that the
// menu sets.
using UnityEngine;

public class adcall : MonoBehaviour
{
	public static int adesn;
}
