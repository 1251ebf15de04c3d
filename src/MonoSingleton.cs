// A scene script of which one is in use: the last one awake, else the first found in the scene.
using UnityEngine;

public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
	static T current;

	public static T instance
	{
		get { return current != null ? current : (current = FindObjectOfType<T>()); }
	}

	protected virtual void Awake()
	{
		current = (T)this;
	}
}
