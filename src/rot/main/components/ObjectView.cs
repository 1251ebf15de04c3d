// A battle entity's object in the scene; it goes back to the pool it came from when destroyed.
using UnityEngine;

namespace rot.main.components
{
	public class ObjectView
	{
		public GameObject gameObject;

		public virtual void DestroyGameObject()
		{
			ObjectPool.Recycle(gameObject);
			gameObject = null;
		}
	}
}
