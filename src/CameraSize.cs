/*
 * Gives the main orthographic camera's visible extents in world units, centered on the camera.
 */
using UnityEngine;

public class CameraSize
{

	public static float Top {
		get {
			return Camera.main.orthographicSize;
		}
	}

	public static float Right {
		get {
			// Scales Top by the aspect ratio. For example, a size of 5 at 1920x1080 gives 8.89.
			return Top / Screen.height * Screen.width;
		}
	}

	public static float Bottom {
		get {
			return -Top;
		}
	}

	public static float Left {
		get {
			return -Right;
		}
	}

	public static float Height {
		get {
			return Top - Bottom;
		}
	}

	public static float Width {
		get {
			return Right - Left;
		}
	}
}
