/*
 * Moves one object each frame from its own position to a target's position, both captured at the
 * call, eased by _FlightCurve over the given seconds. A new Fly call replaces any flight in
 * progress.
 */
using UnityEngine;


public class CFlightAnimator : CInteractionBase
{

	public bool flightRun;
	private GameObject _Flyer;
	private Vector3 _FlightFrom;
	private Vector3 _FlightTo;
	private float _FlightTime;
	public AnimationCurve _FlightCurve;
	private float _FlightProgress;

	public void Fly(GameObject flyer, GameObject to, float time)
	{
		_Flyer = flyer;
		_FlightFrom = flyer.transform.position;
		_FlightTo = to.transform.position;
		_FlightTime = time;
		_FlightProgress = 0;
		flightRun = true;
	}
	
	// Update is called once per frame
	void Update()
	{
		if (flightRun)
		{
			UpdateFlight();
		}

	}

	void UpdateFlight()
	{
		// Progress grows by frame time over duration: a 0.5 s flight at 60 fps advances about
		// 0.033 per frame and ends after about 30 frames. Clamping pins the last frame to the
		// curve's end.
		_FlightProgress = Mathf.Clamp01(_FlightProgress + Time.deltaTime / _FlightTime);
		_Flyer.transform.position = Vector3.Lerp(_FlightFrom, _FlightTo, _FlightCurve.Evaluate(_FlightProgress));

		if (_FlightProgress >= 1)
		{
			flightRun = false;
		}
	}
}
