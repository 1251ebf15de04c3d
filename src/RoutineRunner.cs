// The IRoutineRunner every context injects: coroutines run on RotCoroutiner's object.
using System.Collections;
using UnityEngine;

public class RoutineRunner : IRoutineRunner
{
	public Coroutine StartCoroutine(IEnumerator routine)
	{
		return RotCoroutiner.StartCoroutine(routine);
	}
}
