// The transforms of a battle entity's model that others follow: its pivot and its spine.
using Artemis.Interface;
using UnityEngine;

namespace rot.main.components
{
	public class CachingComponent : IComponent
	{
		const string SPINE = "Bip001 Spine";

		Transform pivot;
		Transform spine;

		// Without a spine bone the pivot stands for it.
		public CachingComponent(GameObject characterObj)
		{
			pivot = characterObj.transform;
			spine = FindDeep(pivot, SPINE) ?? pivot;
		}

		public Transform GetPivot()
		{
			return pivot;
		}

		public Transform GetSpine()
		{
			return spine;
		}

		// Scales the model for this battle (a mini boss is drawn larger than its prefab).
		public void SetTemporaryScale(float scale)
		{
			pivot.localScale = Vector3.one * scale;
		}

		static Transform FindDeep(Transform t, string name)
		{
			if (t.name == name) return t;
			for (int i = 0; i < t.childCount; i++)
			{
				Transform found = FindDeep(t.GetChild(i), name);
				if (found != null) return found;
			}
			return null;
		}
	}
}
