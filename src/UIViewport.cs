using UnityEngine;

#region Using Directives

#endregion

/// <summary>
/// Unfortunately Unity doesn't allow you to change FOV for cameras set to be orthographic. This script allows you to effectively
/// scale the size of your tiny 2D world.
/// 
/// It's usage is simple: just create a new camera object, make it a child of the camera that has been rendering everything,
/// attach this script to it, then specify the bottom-left and top-right corners of where you want the camera to render.
/// Make sure that the camera you have rendering everything has an orthographic size of 1 in its settings.
/// Usage example - when used with UIRoot, it could render a portion of the screen twice the size: 
///     topLeft     = UICamera.currentCamera.ScreenPointToRay(new Vector3(0f, Screen.height, 0f));
///     bottomRight = UICamera.currentCamera.ScreenPointToRay(new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0f));
/// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Optional primary camera to match.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Where the top-left corner of the UI will be displayed.
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// Where the bottom-right corner of the UI will be displayed.
	/// </summary>

	public Transform bottomRight;

	/// <summary>
	/// By default the camera is expected to view the whole world in orthographic view from Z = 1 to 0 (0.7071068 size).
	/// </summary>

	public float fullSize = 1f;

	Camera mCam;

	/// <summary>
	/// Cache known components.
	/// </summary>

	void Start()
	{
		// Cached once here; if no source camera is assigned, the main camera is used from then on.
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	/// <summary>
	/// Adjust camera values every frame.
	/// </summary>

	void LateUpdate ()
	{
		// Both corners must be set, otherwise the rect and size are left unchanged. sourceCamera
		// is not checked for null here.
		if (topLeft != null && bottomRight != null)
		{
			Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen pixels become viewport fractions with the origin at bottom-left, so y comes
			// from bottomRight. Example: on a 1000x800 screen, v0=(100,700) and v1=(500,300) give
			// rect (0.1, 0.375, 0.4, 0.5).
			Rect rect = new Rect(	v0.x / Screen.width, v1.y / Screen.height,
									(v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);
	
			// Make sure the numbers are correct
			float size = fullSize * rect.height;

			// Only proceeed if these are the new values
			if (rect != mCam.rect) mCam.rect = rect;
			// The size follows the rect height: fullSize 1 and height 0.5 give orthographic size
			// 0.5.
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
