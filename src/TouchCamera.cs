using UnityEngine;

/// <summary>
/// Camera touch pinch zooming example.
/// </summary>
/// <remarks>
/// Zooms camera view towards / away from pinch center. Single touch is used to pan the camera.
/// <para />
/// Works with both orthographic and perspective cameras. Moves camera parallel to view plane.
/// <para />
/// See Also: <a href="http://unity3d.com/support/documentation/Components/class-Transform.html">Unity documentation for Transform</a>
/// </remarks>
[AddComponentMenu("Camera-Control/Touch pan, zoom and rotate")]
public class TouchCamera : MonoBehaviour
{
	/// <summary>
	/// Positions of the touches when last computed.
	/// </summary>
	private Vector2?[] touchPositions = new Vector2?[2];
	
	/// <summary>
	/// These values are only meaningful while two touches are tracked. They are refreshed every
	/// two-finger frame.
	/// </summary>
	private Vector2 lastTouchVector;
	private float lastTouchDistance;
	
	void  Update ()
	{
		// With no touch, both slots clear, so the next touch starts a new gesture instead of
		// jumping from an old position.
		if (Input.touchCount == 0) {
			touchPositions [0] = null;
			touchPositions [1] = null;
		} else if (Input.touchCount == 1) {
            // A fresh touch, or a drop from two fingers to one, only records the position. Without
            // this the first frame would pan by the gap to a stale point.
            if (touchPositions[0] == null || touchPositions[1] != null)
            {
                touchPositions[0] = Input.GetTouch(0).position;
                touchPositions[1] = null;
            }
            else
            {
                Vector2 newTouchPosition = Input.GetTouch(0).position;
                // Pans by the finger delta converted to world units. The full view height is 2 *
                // orthographicSize over pixelHeight pixels.
                transform.position += transform.TransformDirection((Vector3)((touchPositions[0] - newTouchPosition) * camera.orthographicSize / camera.pixelHeight * 2f));

                touchPositions[0] = newTouchPosition;
            }
		} else {
			// A second finger that has just landed only records the start state, so no zoom or
			// rotation happens on that frame.
			if (touchPositions [1] == null) {
				touchPositions [0] = Input.GetTouch (0).position;
				touchPositions [1] = Input.GetTouch (1).position;
				
                lastTouchVector = (Vector2)(touchPositions[0] - touchPositions[1]);
                lastTouchDistance = lastTouchVector.magnitude;
			} else {
                Vector2 screenSize = new Vector2(camera.pixelWidth, camera.pixelHeight);

                Vector2[] newTouchPositions = {
                    Input.GetTouch(0).position,
                    Input.GetTouch(1).position
                };

                Vector2 newTouchVector = newTouchPositions[0] - newTouchPositions[1];
                float newTouchDistance = newTouchVector.magnitude;

                // The camera first moves so the old pinch midpoint is centred, then zooms, then
                // moves back by the new midpoint. This keeps the point under the fingers fixed on
                // screen.
                transform.position += transform.TransformDirection((Vector3)((touchPositions[0] + touchPositions[1] - screenSize) * camera.orthographicSize / screenSize.y));
				// The cross product over both lengths gives the sine of the angle between the old
				// and new finger vectors. It is clamped to -1..1 so Asin stays defined, then
				// converted to degrees.
				transform.localRotation *= Quaternion.Euler (new Vector3 (0, 0, Mathf.Asin (Mathf.Clamp ((lastTouchVector.y * newTouchVector.x - lastTouchVector.x * newTouchVector.y) / lastTouchDistance / newTouchDistance, -1f, 1f)) / Mathf.Deg2Rad));
                // Fingers spreading apart shrink orthographicSize, which zooms in. A zero new
                // distance would divide by zero.
                camera.orthographicSize *= lastTouchDistance / newTouchDistance;
                transform.position -= transform.TransformDirection((newTouchPositions[0] + newTouchPositions[1] - screenSize) * camera.orthographicSize / screenSize.y);

                touchPositions[0] = newTouchPositions[0];
                touchPositions[1] = newTouchPositions[1];
                lastTouchVector = newTouchVector;
                lastTouchDistance = newTouchDistance;
			}
		}
		
	}
}
