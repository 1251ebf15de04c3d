// Shakes the main camera for a moment: it swings round where it stood, less each frame, then settles back.
using UnityEngine;

namespace utils.camshake
{
	public class ShakeCameraSystem : MonoBehaviour
	{
		public float duration = 0.3f;
		public float amplitude = 0.2f;

		Transform cam;
		Vector3 origin;
		float left;
		int frame;

		// A shake during a shake starts the time again from where the camera stood first.
		public void Play()
		{
			if (left <= 0f)
			{
				cam = Camera.main.transform;
				origin = cam.localPosition;
			}
			left = duration;
		}

		void Update()
		{
			if (left <= 0f) return;
			left -= Time.deltaTime;
			if (left <= 0f)
			{
				cam.localPosition = origin;
				return;
			}
			float a = amplitude * left / duration * ((++frame & 1) == 0 ? 1f : -1f);
			cam.localPosition = origin + new Vector3(a, a * 0.5f, 0f);
		}
	}
}
