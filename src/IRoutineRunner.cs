// Runs coroutines for injected code that is not a MonoBehaviour.
using System.Collections;
using UnityEngine;

public interface IRoutineRunner
{
	Coroutine StartCoroutine(IEnumerator routine);
}
