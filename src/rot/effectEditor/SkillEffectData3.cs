// What a hero's model prefab says of its active skill: how far it reaches.
using UnityEngine;

namespace rot.effectEditor
{
	public class SkillEffectData3 : MonoBehaviour
	{
		public float skillRange;
	}
}
