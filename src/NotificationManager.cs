// Shows the notices of achievements completed, one at a time, on the achievement notice view.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using rot.main.config;

/// <summary>
/// A lazily created single instance queues achievement notices and plays them through one coroutine
/// at a time. AddAchievementNotification enqueues a notice and starts ShowAll only when no run is
/// under way, so notices added during a run join the same loop. ShowAll builds the notice view on
/// first use and keeps it across scene loads, then shows each notice for two seconds and hides it
/// before the next.
/// </summary>
public class NotificationManager
{
	const string NOTICE_PREFAB = "GUIPrefabs/AchievementNoti";
	const float SHOW_SECONDS = 2f;

	static NotificationManager instance;

	readonly Queue<KeyValuePair<AchievementTabType, string>> waiting = new Queue<KeyValuePair<AchievementTabType, string>>();
	AchievementNotiController view;
	bool showing;

	public static NotificationManager Get()
	{
		return instance ?? (instance = new NotificationManager());
	}

	public void AddAchievementNotification(AchievementTabType type, string title)
	{
		waiting.Enqueue(new KeyValuePair<AchievementTabType, string>(type, title));
		if (!showing) RotCoroutiner.StartCoroutine(ShowAll());
	}

	IEnumerator ShowAll()
	{
		showing = true;
		if (view == null)
		{
			GameObject go = (GameObject)Object.Instantiate(Resources.Load<GameObject>(NOTICE_PREFAB));
			Object.DontDestroyOnLoad(go);
			view = go.GetComponent<AchievementNotiController>();
			view.Init();
		}
		while (waiting.Count > 0)
		{
			KeyValuePair<AchievementTabType, string> notice = waiting.Dequeue();
			view.ShowAchievementNotification(notice.Key, notice.Value);
			yield return new WaitForSeconds(SHOW_SECONDS);
			view.HideAchievementNotification();
		}
		// Reset only once the queue is empty, so the next added notice starts a new run.
		showing = false;
	}
}
