// The AI's tuning asset: after what share of health lost (in %) and for how long heroes are knocked back, and whether test spawns replace a dungeon's monsters.
using UnityEngine;

public class AIEditorTools : MonoBehaviour
{
	public float leaderHpLossThreshold;
	public float leaderKnockbackTime;
	public float pvpMeleeHpLostThreshold;
	public float pvpMeleeKnockBackTime;
	public float pvpRangeHpLostThreshold;
	public float pvpRangeKnockbackTime;
	public bool overrideMonsterSpawn;
}
