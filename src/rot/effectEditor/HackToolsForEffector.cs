// The effect editor's overrides, set on the EffectEditorData prefab: an aura path given here replaces
// the game's own.
using UnityEngine;

namespace rot.effectEditor
{
	public class HackToolsForEffector : MonoBehaviour
	{
		public string allyAuraEffect;
		public string enemyAuraEffect;
		public string memberAuraEffect;
		public string leaderAuraEffect;
	}
}
