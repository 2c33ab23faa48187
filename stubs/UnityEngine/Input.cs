// Stand-in for Unity's Input: one pointer, which is also touch 0, and the phone's back key
// (Escape). The example sets the fields before a frame; the engine clears the one-frame ones after it.
namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		// The pointer in screen pixels, y from the top, and its sideways move in this frame.
		public static float x, y, dx;
		public static bool held, released, back;

		public static Vector3 mousePosition => new Vector3(x, Screen.height - y, 0);

		public static bool GetMouseButton(int button) => held;
		public static bool GetMouseButtonUp(int button) => released;
		public static bool GetKeyDown(KeyCode key) => back;
		public static float GetAxis(string axisName) => axisName == "Mouse X" ? dx : 0;
		public static int touchCount => held || released ? 1 : 0;
		public static Touch GetTouch(int index) => new Touch { phase = dx != 0 ? TouchPhase.Moved : held ? TouchPhase.Stationary : TouchPhase.Ended };
	}
}
