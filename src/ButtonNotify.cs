// Base of the buttons with a notice badge: the badge shows while IsNotify says so, looked at on enable and every half second.
using UnityEngine;

public abstract class ButtonNotify : MonoBehaviour
{
	public GameObject notify;

	float nextCheck;

	protected virtual void Awake()
	{
	}

	protected abstract bool IsNotify();

	protected virtual void OnEnable()
	{
		nextCheck = 0.5f;
		CheckIconNotify();
	}

	protected virtual void Update()
	{
		nextCheck -= Time.deltaTime;
		if (nextCheck > 0f) return;
		nextCheck = 0.5f;
		CheckIconNotify();
	}

	protected virtual void CheckIconNotify()
	{
		NGUITools.SetActive(notify, IsNotify());
	}
}
