// Gathers the refreshes that observers ask for after an update and runs them once, on the next
// frame: many updates of one type in a frame refresh each screen a single time.
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;

public class NotifyObserverQueue
{
	readonly Dictionary<int, List<Action>> queue = new Dictionary<int, List<Action>>();
	bool scheduled;

	public NotifyObserverQueue()
	{
		Service.Set(this);
	}

	// The same refresh (same method on the same screen) queued twice for a type runs once.
	public void AddQueue(int type, Action refresh)
	{
		List<Action> refreshes;
		if (!queue.TryGetValue(type, out refreshes)) queue[type] = refreshes = new List<Action>();
		if (!refreshes.Contains(refresh)) refreshes.Add(refresh);
		if (!scheduled)
		{
			scheduled = true;
			RotCoroutiner.StartCoroutine(RunNextFrame());
		}
	}

	IEnumerator RunNextFrame()
	{
		yield return null;
		scheduled = false;
		List<Action> all = new List<Action>();
		foreach (List<Action> refreshes in queue.Values) all.AddRange(refreshes);
		queue.Clear();
		foreach (Action refresh in all) refresh();
	}
}
