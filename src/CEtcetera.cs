/*
 * Writes pop-ups as console lines; AskForReview shows the rating pop-up and sets _RateDone on the
 * shared player.
 */
using UnityEngine;

public class CEtcetera : CInteractionBase
{
	public void AskForReview()
	{
		ShowPopUp("Rate us", "Do you like the game? Rate it in the store!", "Rate", false);
		_GameLogic._Player._RateDone = true;
	}

	public void ShowPopUp(string title, string message, string button, bool reward)
	{
		Debug.Log("Pop-up: " + title + " | " + message + " | " + button);
	}
}
