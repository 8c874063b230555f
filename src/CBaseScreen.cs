/*
 * Base class for screens. It runs the virtual Init lazily on the first Activate, Deactivate or
 * OnResize, and shows or hides its GameObject unless the subclass handles that itself. It also
 * offers helpers that fit a scroll-view camera into a band of the main camera's view, set scroll
 * ranges and empty a container.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CBaseScreen : CInteractionBase
{
	/// <summary>
	/// When true, Activate and Deactivate leave the GameObject's active state to the subclass.
	/// </summary>
	public bool _CustomActivation;
	private bool _Initialized;

	// Use this for initialization
	public virtual void Init()
	{

	}

	public virtual void Activate()
	{
		EnsureInit();

		if (!_CustomActivation)
		{
			this.gameObject.SetActive(true);
		}
	}

	public virtual void Deactivate()
	{
		EnsureInit();

		if (!_CustomActivation)
		{
			this.gameObject.SetActive(false);
		}
	}

	public virtual void OnResize()
	{
		EnsureInit();
	}

	public virtual string GetScreenName()
	{
		return string.Empty;
	}

	void EnsureInit()
	{
		if (!_Initialized)
		{
			// The flag is set before Init runs, so an Init that calls Activate or OnResize does
			// not run Init again.
			_Initialized = true;
			Init();
		}
	}

	/// <summary>
	/// Shrinks the camera's half-height by half of top, moves it down by the same amount and sets
	/// its viewport height to the ratio of sizes. Example: main size 10 and top 4 give size 8,
	/// viewport height 0.8 and local y −2.
	/// </summary>
	protected void AdjustScrollviewCamera(Camera adjustedCamera, float top)
	{
		adjustedCamera.orthographicSize = Camera.main.orthographicSize - 0.5f * top;
		adjustedCamera.rect = new Rect(0, 0, 1, adjustedCamera.orthographicSize / Camera.main.orthographicSize);
		adjustedCamera.transform.localPosition = adjustedCamera.transform.localPosition.WithY(-(0.5f * top));
	}

	/// <summary>
	/// With a bottom margin, the viewport also rises by bottom's share. Example: main 10, top 4 and
	/// bottom 2 give size 7, viewport y 0.1, height 0.7, and local y shifted by −1.
	/// </summary>
	protected void AdjustScrollviewCamera(Camera adjustedCamera, float top, float bottom)
	{
		adjustedCamera.orthographicSize = Camera.main.orthographicSize - 0.5f * (top+bottom);
		adjustedCamera.rect = new Rect(0, 0.5f * bottom / Camera.main.orthographicSize, 1, adjustedCamera.orthographicSize / Camera.main.orthographicSize);
		adjustedCamera.transform.localPosition = adjustedCamera.transform.localPosition.WithY(-0.5f * (top-bottom));
	}

	protected void AdjustSizedScrollviewCamera(Camera adjustedCamera, float top, float size)
	{
		// Converts a visible size into a bottom margin: main 10, top 4 and size 12 give bottom 4,
		// then the same math as above.
		float bottom = Camera.main.orthographicSize*2-(top+size);
		adjustedCamera.orthographicSize = Camera.main.orthographicSize - 0.5f * (top + bottom);
		adjustedCamera.rect = new Rect(0, 0.5f * bottom / Camera.main.orthographicSize, 1, adjustedCamera.orthographicSize / Camera.main.orthographicSize);
		adjustedCamera.transform.localPosition = adjustedCamera.transform.localPosition.WithY(-0.5f * (top - bottom));
	}

	protected void AdjustScrollview(CScrollview scrollview, Camera camera, float range)
	{
		// Scrolls only by the content that exceeds the camera's full height; content that fits
		// gives a range of 0 to 0.
		scrollview._Range = new Vector2(0, Mathf.Max(0, range - camera.orthographicSize * 2));
	}

	protected void AdjustHorizontalScrollview(CScrollview scrollview, float range, float width = 560, float offset = 0)
	{
		// Example: range 800, width 560 and offset 0 give (−240, 0). The next line stops the
		// minimum from passing the maximum when a positive offset and short content would make x
		// exceed y.
		scrollview._Range = new Vector2(offset*2 - Mathf.Max(0, range-width), offset);
		if (scrollview._Range.x > scrollview._Range.y) scrollview._Range.x = scrollview._Range.y;
	}

	protected void Clear(Transform container, IList list = null, GameObject root = null)
	{
		if (list != null) list.Clear();
		while (container.childCount > 0)
		{
			Transform child = container.GetChild(0);
			// Detaching before Destroy is needed because Unity destroys objects at the end of the
			// frame; without it childCount would not drop and the loop would not end.
			child.parent = null;
			GameObject.Destroy(child.gameObject);
		}

		if (root != null)
		{
			root.SetActive(false);
		}
	}

	public virtual void SetColorScheme(CColorScheme scheme)
	{
		
	}

	public virtual void OnBack()
	{
		Debug.LogWarning("Back navigation called on Base screen!");
	}
}
