using UnityEngine;

/// <summary>
/// Add this script to a secondary camera and it will automatically adjust it to match the position of the UI 2D
/// while staying aligned with the correct corner on the screen. Note that it does not work in conjunction with
/// UIOrthoCamera -- you want to disable that one first, as UIViewport handles both size and position of the camera.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	/// <summary>
	/// Cache the camera.
	/// </summary>
	void Start()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	/// <summary>
	/// Update the rect on every update.
	/// </summary>
	void LateUpdate()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 a = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 b = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so the bottom-right corner gives the rect's bottom edge and
			// a.y - b.y its height. Corners at screen pixels (100, 500) and (300, 200) on an
			// 800x600 screen give the rect (0.125, 0.333, 0.25, 0.5).
			Rect r = new Rect(a.x / Screen.width, b.y / Screen.height,
				(b.x - a.x) / Screen.width, (a.y - b.y) / Screen.height);

			// Scaling by the rect's height keeps world units per pixel steady: a region half the
			// screen tall with fullSize 1 gets orthographic size 0.5.
			float s = fullSize * r.height;
			
			// Assigning only on change avoids touching the camera every frame, which matters in
			// edit mode too.
			if (r != mCam.rect) mCam.rect = r;
			if (mCam.orthographicSize != s) mCam.orthographicSize = s;
		}
	}
}
