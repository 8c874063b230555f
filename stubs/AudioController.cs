// Stand-in for the audio toolkit's AudioController: no sound device here. It keeps the music track
// that plays (one at a time, none while music is off) and whether sound is muted; what plays is
// written on the console.
using UnityEngine;

public static class AudioController
{
	static string music;
	static bool musicEnabled = true;
	static bool soundMuted;

	public static void PlayMusic(string audioID)
	{
		if (!musicEnabled) return;
		music = audioID;
		Debug.Log("Music: " + audioID);
	}

	public static bool IsPlaying(string audioID) => music == audioID;

	public static void EnableMusic(bool enabled)
	{
		musicEnabled = enabled;
		if (!enabled) music = null;
	}

	public static void MuteSound(bool muted) => soundMuted = muted;

	public static void Play(string audioID)
	{
		if (!soundMuted) Debug.Log("Sound: " + audioID);
	}
}
