// Runs coroutines for code that is not a MonoBehaviour, on one object kept across scene loads.
using System.Collections;
using UnityEngine;

public static class RotCoroutiner
{
	class Runner : MonoBehaviour { }

	static Runner runner;

	public static Coroutine StartCoroutine(IEnumerator routine)
	{
		if (runner == null)
		{
			GameObject go = new GameObject("RotCoroutiner");
			Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<Runner>();
		}
		return runner.StartCoroutine(routine);
	}
}
