/*
 * Tilts this object slightly toward the mouse, easing each frame away from its starting local
 * rotation by at most range degrees.
 */
using UnityEngine;

// This script will add some interest to the menu system by causing the panel to tilt in subtle ways
// as the player moves the mouse around the view.  There are clearly many ways of doing this, but a
// few lines of code is pretty nice, IMO.

public class TiltWindow : MonoBehaviour
{
	/// <summary>
	/// Maximum tilt in degrees: x applies to horizontal mouse movement as a turn about the vertical
	/// axis, and y applies to vertical movement as a tilt about the horizontal axis.
	/// </summary>
	public Vector2 range = new Vector2(5f, 3f);

	private Vector2 mRot = Vector2.zero;

	private Transform mTrans;
	private Quaternion mStart;

	void Start ()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}

	void Update ()
	{
		Vector3 pos = Input.mousePosition;

		float halfWidth  = Screen.width  * 0.5f;
		float halfHeight = Screen.height * 0.5f;

		// This is the mouse offset from the screen centre, scaled to -1 to 1; on a screen 1920
		// wide, x = 1440 gives (1440 - 960) / 960 = 0.5.
		float x = Mathf.Clamp((pos.x - halfWidth)  / halfWidth,  -1f, 1f);
		float y = Mathf.Clamp((pos.y - halfHeight) / halfHeight, -1f, 1f);

		// Each frame covers a fraction deltaTime * 5 of the remaining distance, so the tilt eases
		// in instead of snapping.
		mRot = Vector2.Lerp(mRot, new Vector2(x, y), Time.deltaTime * 5f);

		// The tilt is applied on top of mStart, so it stays relative to the rotation captured in
		// Start.
		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * range.y, mRot.x * range.x, 0f);
	}
}
