/*
 * Return a copy of a colour or vector with one component replaced and the rest kept.
 */
using UnityEngine;

public static class CUtils
{
	public static Color WithAlpha(Color color, float alpha)
	{
		return new Color(color.r, color.g, color.b, alpha);
	}

	public static Vector3 WithY(this Vector3 vector, float y)
	{
		return new Vector3(vector.x, y, vector.z);
	}
}
