/*
 * Runs timed callbacks once each. An elapsed-time counter grows every frame, and each entry in
 * events, plus the single customEvent, runs its delegate on the first frame the counter reaches
 * that entry's time.
 */
using UnityEngine;

public class CameraAnimationController : MonoBehaviour
{
	[System.Serializable]
	public class Callback
	{
		public float time;
		public EventDelegate callback;
		[HideInInspector]
		public bool isExecuted;
	}

	public Callback[] events;

	public Callback customEvent;

	private float duration;

	void Start()
	{
		duration = 0;
	}

	public void SetCallback(EventDelegate callback)
	{
		customEvent.callback = callback;
	}
	// Update is called once per frame
	void Update()
	{
		duration += Time.deltaTime;

		for (int i = 0; i < events.Length; i++)
		{
			ProcessCallback(events[i]);
		}
		ProcessCallback(customEvent);
	}

	/// <summary>
	/// isExecuted is set before Execute, so a callback that throws is still not run again. No shown
	/// code clears the flag, so each entry fires at most once per component.
	/// </summary>
	void ProcessCallback(Callback _event)
	{
		if (_event.time <= duration
			&& !_event.isExecuted
			&& _event.callback != null)
		{
			_event.isExecuted = true;
			_event.callback.Execute();
		}
	}
}
