/*
 * Static shortcuts over AudioController that map game events to named audio entries. The two music
 * methods start a track only when it is not already playing, so calling them on every screen
 * change leaves a running track uninterrupted. The other methods toggle music and sound or fire
 * one-shot effects by name.
 */
using UnityEngine;

public static class CAudioManager
{
	public static void PlayGameTrack() {
		// Checking IsPlaying first avoids restarting the track from its beginning.
		if(!AudioController.IsPlaying("Game track")) {
			AudioController.PlayMusic("Game track");
		}
	}

	public static void PlayMenuTrack() {
		if (!AudioController.IsPlaying("Menu track")) {
			AudioController.PlayMusic("Menu track");
		}
	}

	public static void MuteMusic() {
		AudioController.EnableMusic(false);
	}

	public static void EnableMusic() {
		AudioController.EnableMusic(true);
	}

	/// <summary>
	/// Music is switched with EnableMusic, while sound effects use MuteSound, whose flag has the
	/// opposite sense.
	/// </summary>
	public static void MuteSound() {
		AudioController.MuteSound(true);
	}
	
	public static void EnableSound() {
		AudioController.MuteSound(false);
	}

	public static void PlayCoinEffect() {
		AudioController.Play("Coin");
	}
	
	public static void PlayLevelWin() {
		AudioController.Play("Level win");
	}
	
	public static void PlayFinalLevelWin() {
		AudioController.Play("Final level win");
	}
	
	public static void PlayKeyTap() {
		AudioController.Play("Key tap");
	}
	
	public static void PlayLetterTap() {
		AudioController.Play("Letter tap");
	}
	
	public static void PlayMenuClick() {
		AudioController.Play("Menu click");
	}
	
	public static void PlayCheat() {
		AudioController.Play("Cheat");
	}
	
	public static void PlayWrong() {
		AudioController.Play("Wrong answer");
	}
	
	public static void PlayCorrect() {
		AudioController.Play("Correct answer");
	}
	
	public static void PlayNext() {
		AudioController.Play("Next level");
	}
}
