/*
 * Lifecycle of a coroutine: ready, running, paused or finished.
 */
using UnityEngine;

namespace rot.tools.util
{
	public enum CoroutineState
	{
		Ready,
		Running,
		Paused,
		Finished
	}
}
