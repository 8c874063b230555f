/*
 * Runs ten kinds of simple tweens, each holding one target, a progress value in 0..1 and a run
 * flag. A start method records the target and resets progress, replacing any tween of the same
 * kind still running, so only one object per kind animates at a time. Update advances every active
 * kind each frame by frame time over that kind's duration. It applies the kind's curve to
 * rotation, position, scale or alpha, and clears the flag once progress reaches 1. Durations,
 * amplitudes and curves come from serialized fields, except the flight, resize and letter times,
 * which callers pass.
 */
using UnityEngine;
using System;


public class CGameAnimator : MonoBehaviour
{
	public event Action _OnCompleted;

	/// <summary>
	/// Each group of fields below is one tween kind: a run flag, a target, tuning fields and a
	/// progress value.
	/// </summary>
	private bool coinRun;
	private GameObject _Coin;
	public float _RotateCoinTime;
	public AnimationCurve _RotateCoinCurve;
	private float _CoinProgress;

	public bool flightRun;
	private GameObject _Flyer;
	private Vector3 _FlightFrom;
	private Vector3 _FlightTo;
	private float _FlightTime;
	public AnimationCurve _FlightCurve;
	private float _FlightProgress;

	private bool resizeRun;
	private GameObject _Resized;
	private float _ResizeTime;
	private float _ResizeSize;
	public AnimationCurve _ResizeCurve;
	private float _ResizeProgress;

	private bool letterRun;
	private GameObject _Letter;
	private float _LetterTime;
	public AnimationCurve _RotateLetterCurve;
	private float _LetterProgress;

	private bool wiggleRun;
	private GameObject _WiggleObject;
	public float _WiggleAmplitude;
	public float _WiggleTime;
	public AnimationCurve _WiggleCurve;
	private float _WiggleProgress;

	public bool attractRun;
	private GameObject _AttractObject;
	public float _AttractAmplitude;
	public float _AttractTime;
	public AnimationCurve _AttractCurve;
	private float _AttractProgress;

	private bool popRun;
	private GameObject _PopIcon;
	public float _PopTime;
	public AnimationCurve _PopCurve;
	private float _PopProgress;

	public bool popCoinRun;
	private GameObject _PopCoin;
	public float _PopCoinTime;
	public AnimationCurve _PopCoinCurve;
	private float _PopCoinProgress;

	private bool popProgressLevelRun;
	private GameObject _PopProgressLevel;
	public float _PopProgressLevelTime;
	public AnimationCurve _PopProgressLevelCurve;
	private float _PopProgressLevelProgress;

	public bool blinkRun;
	private FUISpriteBase _BlinkSprite;
	/// <summary>
	/// The sprite's colour at the start of the blink; its alpha is the value the curve scales.
	/// </summary>
	private Color _BlinkColor;
	public float _BlinkDelay;
	public float _BlinkTime;
	public AnimationCurve _BlinkCurve;
	private float _BlinkProgress;
	/// <summary>
	/// With blinkUpdating, this implements the delay before the fade begins.
	/// </summary>
	private float _BlinkStartTime;
	private bool blinkUpdating;

	public void RotateCoin(GameObject coin)
	{
		_Coin = coin;
		coinRun = true;
		_CoinProgress = 0;
	}

	public void Fly(GameObject flyer, GameObject to, float time)
	{
		_Flyer = flyer;
		_FlightFrom = flyer.transform.position;
		_FlightTo = to.transform.position;
		_FlightTime = time;
		_FlightProgress = 0;
		flightRun = true;
	}

	public void Resize(GameObject resized, float size, float time)
	{
		_Resized = resized;
		_ResizeSize = size;
		_ResizeTime = time;
		_ResizeProgress = 0;
		resizeRun = true;
	}

	public void RotateLetter(GameObject letter, float time)
	{
		_Letter = letter;
		// The letter starts flipped 180° about X, so the tween turns it a further half turn,
		// reaching 360° when the curve reaches 1.
		_Letter.transform.localRotation = Quaternion.Euler(180, 0, 0);
		_LetterTime = time;
		_LetterProgress = 0;
		letterRun = true;
	}
	
	public void Wiggle(GameObject gObject)
	{
		_WiggleObject = gObject;
		_WiggleProgress = 0;
		wiggleRun = true;
	}

	public void Attract(GameObject gObject)
	{
		_AttractObject = gObject;
		_AttractProgress = 0;
		attractRun = true;
	}

	public void PopIcon(GameObject icon)
	{
		_PopIcon = icon;
		_PopProgress = 0;
		popRun = true;
	}

	public void PopCoin(GameObject coin) {
		_PopCoin = coin;
		_PopCoinProgress = 0;
		popCoinRun = true;
	}

	public void PopProgress(GameObject progress) {
		_PopProgressLevel = progress;
		_PopProgressLevelProgress = 0;
		popProgressLevelRun = true;
	}

	public void Blink(FUISpriteBase sprite)
	{
		_BlinkSprite = sprite;
		_BlinkColor = sprite._Color;
		_BlinkProgress = 0;
		blinkRun = true;
		blinkUpdating = false;
		_BlinkStartTime = Time.time;
	}

	/// <summary>
	/// Each kind is checked on its own, so several kinds can run in the same frame.
	/// </summary>
	void Update()
	{
		if (coinRun)
		{
			UpdateCoin();
		}

		if (flightRun)
		{
			UpdateFlight();
		}

		if (resizeRun)
		{
			UpdateResize();
		}

		if (letterRun)
		{
			UpdateLetter();
		}

		if (wiggleRun)
		{
			UpdateWiggle();
		}

		if (attractRun)
		{
			UpdateAttract();
		}

		if (popRun)
		{
			UpdatePop();
		}

		if (popCoinRun)
		{
			UpdatePopCoin();
		}

		if (popProgressLevelRun)
		{
			UpdateProgressLevel();
		}

		if (blinkRun)
		{
			UpdateBlink();
		}
	}

	void UpdateCoin()
	{
		_CoinProgress = Mathf.Clamp01(_CoinProgress + Time.deltaTime / _RotateCoinTime);
		// A curve value of 1 gives one full turn about Y, and 0.5 gives 180°.
		_Coin.transform.localRotation = Quaternion.Euler(0, 360 * _RotateCoinCurve.Evaluate(_CoinProgress), 0);

		if (_CoinProgress >= 1)
		{
			coinRun = false;
		}
	}

	void UpdateFlight()
	{
		_FlightProgress = Mathf.Clamp01(_FlightProgress + Time.deltaTime / _FlightTime);
		_Flyer.transform.position = Vector3.Lerp(_FlightFrom, _FlightTo, _FlightCurve.Evaluate(_FlightProgress));

		if (_FlightProgress >= 1)
		{
			flightRun = false;
		}
	}

	void UpdateResize()
	{
		_ResizeProgress = Mathf.Clamp01(_ResizeProgress + Time.deltaTime / _ResizeTime);
		// The curve sets how much of _ResizeSize is taken off the unit scale: size 0.3 with curve
		// 1 gives scale 0.7, and curve 0 restores 1. Z scale is set to 0.
		float scale = 1 - _ResizeSize * _ResizeCurve.Evaluate(_ResizeProgress);
		_Resized.transform.localScale = new Vector3(scale, scale, 0);

		if (_ResizeProgress >= 1)
		{
			resizeRun = false;
		}
	}
	
	void UpdateLetter()
	{
		_LetterProgress = Mathf.Clamp01(_LetterProgress + Time.deltaTime / _LetterTime);
		_Letter.transform.localRotation = Quaternion.Euler(180 + 180 * _RotateLetterCurve.Evaluate(_LetterProgress), 0, 0);
		
		if (_LetterProgress >= 1)
		{
			letterRun = false;
		}
	}

	void UpdateWiggle()
	{
		_WiggleProgress = Mathf.Clamp01(_WiggleProgress + Time.deltaTime / _WiggleTime);
		// Wiggle and attract share this form: the rotation about Z equals amplitude times curve,
		// so a curve that ends at 0 returns the object to zero rotation.
		_WiggleObject.transform.localRotation = Quaternion.Euler(0, 0, _WiggleAmplitude * _WiggleCurve.Evaluate(_WiggleProgress));
		
		if (_WiggleProgress >= 1)
		{
			wiggleRun = false;
		}
	}

	void UpdateAttract()
	{
		_AttractProgress = Mathf.Clamp01(_AttractProgress + Time.deltaTime / _AttractTime);
		_AttractObject.transform.localRotation = Quaternion.Euler(0, 0, _AttractAmplitude * _AttractCurve.Evaluate(_AttractProgress));
		
		if (_AttractProgress >= 1)
		{
			attractRun = false;
		}
	}

	void UpdatePop()
	{
		_PopProgress = Mathf.Clamp01(_PopProgress + Time.deltaTime / _PopTime);

		// The pop kinds use the curve value directly as the uniform X/Y scale, so the curve's
		// values are the scales shown.
		float scale = _PopCurve.Evaluate(_PopProgress);
		_PopIcon.transform.localScale = new Vector3(scale, scale, 0);
		
		if (_PopProgress >= 1)
		{
			popRun = false;
		}
	}

	void UpdatePopCoin() {
		_PopCoinProgress = Mathf.Clamp01(_PopCoinProgress + Time.deltaTime / _PopCoinTime);
		
		float scale = _PopCoinCurve.Evaluate(_PopCoinProgress);
		_PopCoin.transform.localScale = new Vector3(scale, scale, 0);
		
		if (_PopCoinProgress >= 1)
		{
			popCoinRun = false;
		}
	}

	void UpdateProgressLevel() {
		_PopProgressLevelProgress = Mathf.Clamp01(_PopProgressLevelProgress + Time.deltaTime / _PopProgressLevelTime);
		
		float scale = _PopProgressLevelCurve.Evaluate(_PopProgressLevelProgress);
		_PopProgressLevel.transform.localScale = new Vector3(scale, scale, 0);
		
		if (_PopProgressLevelProgress >= 1)
		{
			popProgressLevelRun = false;
		}
	}

	void UpdateBlink()
	{
		// Until _BlinkDelay seconds have passed since Blink was called, the tween only waits. The
		// frame that crosses the delay sets the flag without advancing progress.
		if (!blinkUpdating)
		{
			if (_BlinkStartTime + _BlinkDelay < Time.time)
			{
				blinkUpdating = true;
			}
		} else {
		
			_BlinkProgress = Mathf.Clamp01(_BlinkProgress + Time.deltaTime / _BlinkTime);
			// Keeps the sprite's current RGB and sets alpha to the starting alpha times the curve;
			// for example, a starting alpha of 0.8 and a curve value of 0.5 give 0.4.
			_BlinkSprite.ChangeColor(CUtils.WithAlpha(_BlinkSprite._Color, _BlinkColor.a*_BlinkCurve.Evaluate(_BlinkProgress)));

			if (_BlinkProgress >= 1)
			{
				blinkRun = false;
			}
		}
	}
}
