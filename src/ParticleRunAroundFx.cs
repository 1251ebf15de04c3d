// A particle that runs round the edge of a picked widget, a lap a period, while it plays.
using UnityEngine;

public class ParticleRunAroundFx : MonoBehaviour
{
	UIWidget target;
	float period;
	bool loop;
	float padX;
	float padY;
	float time;
	bool playing;

	// pad: how far outside the widget's edge the particle runs, in world units.
	public void Setup(GameObject target, float period, bool loop, float padX, float padY)
	{
		this.target = target.GetComponent<UIWidget>();
		this.period = period;
		this.loop = loop;
		this.padX = padX;
		this.padY = padY;
	}

	public void Play()
	{
		time = 0f;
		playing = true;
		NGUITools.SetActive(gameObject, true);
		Place();
	}

	public void Stop()
	{
		playing = false;
		NGUITools.SetActive(gameObject, false);
	}

	void Update()
	{
		if (!playing) return;
		time += Time.deltaTime;
		if (time >= period)
		{
			if (!loop)
			{
				Stop();
				return;
			}
			time %= period;
		}
		Place();
	}

	// Clockwise from the top-left corner: top, right, bottom, left edge, a quarter of the lap each.
	void Place()
	{
		float t = time / period * 4f;
		int side = Mathf.Min((int)t, 3);
		float f = t - side;
		float w = target.width * 0.5f;
		float h = target.height * 0.5f;
		Vector3 p = side == 0 ? new Vector3(-w + 2f * w * f, h, 0f)
			: side == 1 ? new Vector3(w, h - 2f * h * f, 0f)
			: side == 2 ? new Vector3(w - 2f * w * f, -h, 0f)
			: new Vector3(-w, -h + 2f * h * f, 0f);
		Vector3 world = target.transform.TransformPoint(p);
		world.x += p.x < 0f ? -padX : padX;
		world.y += p.y < 0f ? -padY : padY;
		transform.position = world;
	}
}
