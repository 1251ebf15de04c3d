using UnityEngine;

// The battle AI's tuning: when a hero is knocked back (the share of health lost, in percent, and
// how long the knockback lasts), for the leader and for arena melee and ranged heroes; and
// whether a test overrides the monster spawns (cleared when the game's static data is reset).
public class AIEditorTools : MonoBehaviour
{
    public float leaderHpLossThreshold = 30f;
    public float leaderKnockbackTime = 0.5f;
    public float pvpMeleeHpLostThreshold = 30f;
    public float pvpMeleeKnockBackTime = 0.5f;
    public float pvpRangeHpLostThreshold = 30f;
    public float pvpRangeKnockbackTime = 0.5f;
    public bool overrideMonsterSpawn;
}
