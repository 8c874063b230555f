/*
 * Holds only a two-value scroll range for screens to set.
 */
using UnityEngine;

public class CScrollview : MonoBehaviour
{
	public Vector2 _Range;
}
