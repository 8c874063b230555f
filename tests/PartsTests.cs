using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PartsTests : GameTest
{
	[Fact]
	public void MusicAndSoundPlay()
	{
		// Music and sound are switched on first because AudioController keeps its state across
		// tests, and another test mutes sound.
		CAudioManager.EnableMusic();
		CAudioManager.EnableSound();

		CAudioManager.PlayMenuTrack();
		Assert.True(AudioController.IsPlaying("Menu track"));
		CAudioManager.PlayGameTrack();
		Assert.True(AudioController.IsPlaying("Game track"));
		Assert.False(AudioController.IsPlaying("Menu track"));
		CAudioManager.PlayCoinEffect();
		Assert.Equal(1, Shown("Sound: Coin"));
	}

	[Fact]
	public void TrackIsNotRestartedAndOffMeansSilent()
	{
		CAudioManager.EnableMusic();
		// The repeated PlayGameTrack must write no second 'Music: Game track' line.
		CAudioManager.PlayMenuTrack();
		CAudioManager.PlayGameTrack();
		CAudioManager.PlayGameTrack();
		Assert.Equal(1, Shown("Music: Game track"));

		CAudioManager.MuteMusic();
		Assert.False(AudioController.IsPlaying("Game track"));
		CAudioManager.PlayMenuTrack();
		Assert.False(AudioController.IsPlaying("Menu track"));
		CAudioManager.EnableMusic();
		CAudioManager.PlayMenuTrack();
		Assert.True(AudioController.IsPlaying("Menu track"));

		CAudioManager.MuteSound();
		CAudioManager.PlayWrong();
		Assert.Equal(0, Shown("Sound: Wrong answer"));
		CAudioManager.EnableSound();
		CAudioManager.PlayWrong();
		Assert.Equal(1, Shown("Sound: Wrong answer"));
	}

	/// <summary>
	/// Exposes CBaseScreen's protected helpers to the tests and counts the calls to Init.
	/// </summary>
	class Screen : CBaseScreen
	{
		public int inits;
		public override void Init() => inits++;
		public void ClearIt(Transform container, List<int> list, GameObject root) => Clear(container, list, root);
		public void Camera(Camera camera, float top) => AdjustScrollviewCamera(camera, top);
		public void Camera(Camera camera, float top, float bottom) => AdjustScrollviewCamera(camera, top, bottom);
		public void SizedCamera(Camera camera, float top, float size) => AdjustSizedScrollviewCamera(camera, top, size);
		public void Range(CScrollview scrollview, Camera camera, float range) => AdjustScrollview(scrollview, camera, range);
		public void HorizontalRange(CScrollview scrollview, float range, float offset) => AdjustHorizontalScrollview(scrollview, range, 560, offset);
	}

	[Fact]
	public void ScreenInitsOnceAndShowsAndHides()
	{
		Screen screen = new GameObject("Screen").AddComponent<Screen>();

		screen.Deactivate();
		Assert.False(screen.gameObject.activeSelf);
		screen.Activate();
		Assert.True(screen.gameObject.activeSelf);
		// Activate and OnResize together must leave exactly one Init call.
		screen.OnResize();
		Assert.Equal(1, screen.inits);

		screen._CustomActivation = true;
		screen.Deactivate();
		Assert.True(screen.gameObject.activeSelf);

		screen.OnBack();
		Assert.True(Shows("Warning: Back navigation called on Base screen!"));
	}

	[Fact]
	public void ClearEmptiesTheContainerAndTheListAndHidesTheRoot()
	{
		Screen screen = new GameObject("Screen").AddComponent<Screen>();
		Transform container = new GameObject("Container").transform;
		for (int i = 0; i < 3; i++) new GameObject("Item").transform.parent = container;
		List<int> list = new List<int> { 1, 2, 3 };
		GameObject root = new GameObject("Root");

		screen.ClearIt(container, list, root);

		Assert.Equal(0, container.childCount);
		Assert.Empty(list);
		Assert.False(root.activeSelf);
	}

	[Fact]
	public void ScrollviewCameraAndRangeFollowTheMainCamera()
	{
		// Camera.main is the first active camera in the shared scene, so a camera is made only
		// when none is found.
		Camera main = Camera.main ?? new GameObject("Main Camera").AddComponent<Camera>();
		main.orthographicSize = 480;
		Camera camera = new GameObject("Scroll camera").AddComponent<Camera>();
		Screen screen = new GameObject("Screen").AddComponent<Screen>();
		CScrollview scrollview = new GameObject("Scrollview").AddComponent<CScrollview>();

		// Main size 480 and top 100: the expected 430 is 480 less half of 100, the rect height is
		// 430/480 and y is -50.
		screen.Camera(camera, 100);
		Assert.Equal(430, camera.orthographicSize);
		Assert.Equal(new Rect(0, 0, 1, 430 / 480f), camera.rect);
		Assert.Equal(-50, camera.transform.localPosition.y);

		// With a bottom of 60, 480 less half of 160 gives 400, the rect starts at 30/480, and y is
		// (60 - 100)/2 = -20.
		screen.Camera(camera, 100, 60);
		Assert.Equal(400, camera.orthographicSize);
		Assert.Equal(new Rect(0, 30 / 480f, 1, 400 / 480f), camera.rect);
		Assert.Equal(-20, camera.transform.localPosition.y);

		// Expects 350, half of 700, and y of 30, which is 480 - 100 - 350.
		screen.SizedCamera(camera, 100, 700);
		Assert.Equal(350, camera.orthographicSize);
		Assert.Equal(30, camera.transform.localPosition.y);

		// At camera size 350, a range of 1000 gives 300, which is 1000 - 700, and a range of 500,
		// under 700, gives (0, 0).
		screen.Range(scrollview, camera, 1000);
		Assert.Equal(new Vector2(0, 300), scrollview._Range);
		screen.Range(scrollview, camera, 500);
		Assert.Equal(new Vector2(0, 0), scrollview._Range);
		// With the fixed 560, a range of 1000 expects -440 = 560 - 1000; a range of 300, under
		// 560, puts both ends at the offset 10.
		screen.HorizontalRange(scrollview, 1000, 0);
		Assert.Equal(new Vector2(-440, 0), scrollview._Range);
		screen.HorizontalRange(scrollview, 300, 10);
		Assert.Equal(new Vector2(10, 10), scrollview._Range);
	}

	static AnimationCurve Curve(float end) => new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, end));

	[Fact]
	public void AnimationsRunAlongTheirCurvesToTheirEnds()
	{
		CGameAnimator animator = new GameObject("Animator").AddComponent<CGameAnimator>();
		// Every animation lasts 0.5 s, and the 60 frames below run 1 s.
		animator._RotateCoinTime = animator._WiggleTime = animator._AttractTime = animator._PopTime = animator._PopCoinTime = animator._PopProgressLevelTime = 0.5f;
		animator._RotateCoinCurve = animator._FlightCurve = animator._ResizeCurve = animator._RotateLetterCurve = animator._WiggleCurve = animator._AttractCurve = Curve(1);
		animator._PopCurve = animator._PopCoinCurve = animator._PopProgressLevelCurve = Curve(1.2f);
		animator._WiggleAmplitude = 15;
		animator._AttractAmplitude = -10;
		animator._BlinkDelay = 0.1f;
		animator._BlinkTime = 0.5f;
		animator._BlinkCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0));
		GameObject coin = new GameObject("Coin"), flyer = new GameObject("Flyer"), target = new GameObject("Target"), resized = new GameObject("Resized"),
			letter = new GameObject("Letter"), wiggled = new GameObject("Wiggled"), attracted = new GameObject("Attracted"), icon = new GameObject("Icon"),
			popCoin = new GameObject("Pop coin"), progress = new GameObject("Progress");
		target.transform.position = new Vector3(10, 20, 0);
		FUISpriteBase sprite = new GameObject("Sprite").AddComponent<FUISpriteBase>();
		sprite._Color = new Color(1, 1, 1, 0.8f);

		animator.RotateCoin(coin);
		animator.Fly(flyer, target, 0.5f);
		animator.Resize(resized, 0.5f, 0.5f);
		animator.RotateLetter(letter, 0.5f);
		animator.Wiggle(wiggled);
		animator.Attract(attracted);
		animator.PopIcon(icon);
		animator.PopCoin(popCoin);
		animator.PopProgress(progress);
		animator.Blink(sprite);
		// 15 frames of 1/60 s make 0.25 s, halfway: scale 1 toward 0.5 reads 0.75 and x 0 toward
		// 10 reads 5, checked to 2 decimals since the float clock sums are inexact.
		Engine.Frames(15);
		Assert.Equal(0.75, resized.transform.localScale.x, 2);
		Assert.Equal(5, flyer.transform.position.x, 2);
		Engine.Frames(45);

		Assert.Equal(new Vector3(0, 360, 0), coin.transform.localRotation.eulerAngles);
		Assert.Equal(new Vector3(10, 20, 0), flyer.transform.position);
		Assert.False(animator.flightRun);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0), resized.transform.localScale);
		Assert.Equal(new Vector3(360, 0, 0), letter.transform.localRotation.eulerAngles);
		Assert.Equal(new Vector3(0, 0, 15), wiggled.transform.localRotation.eulerAngles);
		Assert.Equal(new Vector3(0, 0, -10), attracted.transform.localRotation.eulerAngles);
		Assert.False(animator.attractRun);
		Assert.Equal(new Vector3(1.2f, 1.2f, 0), icon.transform.localScale);
		Assert.Equal(new Vector3(1.2f, 1.2f, 0), popCoin.transform.localScale);
		Assert.False(animator.popCoinRun);
		Assert.Equal(new Vector3(1.2f, 1.2f, 0), progress.transform.localScale);
		// Red, green and blue stay 1, while alpha goes from 0.8 to the blink curve's end value of
		// 0.
		Assert.Equal(new Color(1, 1, 1, 0), sprite._Color);
	}

	[Fact]
	public void FlightAnimatorFliesToItsTarget()
	{
		CFlightAnimator animator = new GameObject("Flight animator").AddComponent<CFlightAnimator>();
		animator._FlightCurve = Curve(1);
		GameObject flyer = new GameObject("Flyer"), target = new GameObject("Target");
		target.transform.position = new Vector3(3, 4, 0);

		// 30 frames make 0.5 s, twice the 0.25 s flight.
		animator.Fly(flyer, target, 0.25f);
		Engine.Frames(30);

		Assert.Equal(new Vector3(3, 4, 0), flyer.transform.position);
		Assert.False(animator.flightRun);
	}

	[Fact]
	public void StoreBannerClickLogsTheEventAndOpensTheStorePage()
	{
		new GameObject("WB banner").AddComponent<LinkToWB>().OnMouseDown();

		Assert.True(Shows("Flurry event: WB Banner Clicked"));
		Assert.True(Shows("Open URL: market://details?id=com.lannetra.wb"));
	}
}
