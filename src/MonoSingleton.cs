// A scene component there is one of: the instance is the last one to wake.
using UnityEngine;

public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
	public static T instance;

	protected virtual void Awake()
	{
		instance = (T)this;
	}
}
