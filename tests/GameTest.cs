using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The stand-in engine's clock and scene are one for the whole run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test reads what the console shows from here on.
public abstract class GameTest
{
	readonly StringWriter console = new StringWriter();

	protected GameTest()
	{
		InterstitialAd.CloseShown();
		Console.SetOut(console);
	}

	protected int Shown(string line) => console.ToString().Split(Environment.NewLine).Count(l => l == line);

	protected bool Shows(string text) => console.ToString().Contains(text);

	// The host's part, as the example does it: a GameObject with CGameLogic, then a frame.
	protected static CGameLogic StartGame()
	{
		CGameLogic logic = new GameObject("Game logic").AddComponent<CGameLogic>();
		Engine.Frame();
		return logic;
	}
}
