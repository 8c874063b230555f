/*
 * Keeps a colour value; ChangeColor only stores it and draws nothing.
 */
using UnityEngine;

public class FUISpriteBase : MonoBehaviour
{
	public Color _Color;

	public void ChangeColor(Color color)
	{
		_Color = color;
	}
}
