// The flight of a claimed item: its main effect object goes from this slot to the target in a set time, then the callback runs and the object hides.
using UnityEngine;

public class UpgradeConsumeMaterialEffectView : MonoBehaviour
{
	public float duration = 0.5f;

	GameObject mainEffect;
	EventDelegate callback;
	Vector3 from;
	Vector3 to;
	float time = -1f;

	public void SetMainEffect(GameObject effect)
	{
		mainEffect = effect;
		NGUITools.SetActive(mainEffect, false);
	}

	public void SetCallback(EventDelegate callback)
	{
		this.callback = callback;
	}

	public void Play(Vector3 target)
	{
		from = transform.position;
		to = target;
		time = 0f;
		mainEffect.transform.position = from;
		NGUITools.SetActive(mainEffect, true);
	}

	// Stops a flight under way without its callback.
	public void Reset()
	{
		time = -1f;
		if (mainEffect != null) NGUITools.SetActive(mainEffect, false);
	}

	void Update()
	{
		if (time < 0f) return;
		time += Time.deltaTime;
		float t = Mathf.Clamp01(time / duration);
		mainEffect.transform.position = from + (to - from) * t;
		if (t < 1f) return;
		time = -1f;
		NGUITools.SetActive(mainEffect, false);
		if (callback != null) callback.Execute();
	}
}
