/*
 * Base for behaviours that reach the game through _GameLogic, which CGameLogic.Start sets right
 * after creating them.
 */
using UnityEngine;

public class CInteractionBase : MonoBehaviour
{
	public CGameLogic _GameLogic;
}
