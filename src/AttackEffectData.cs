// The set-up of one attack of a hero's combo, as its model prefab holds it.
using System;

[Serializable]
public class AttackEffectData
{
	// 0 or less: the attack type's own range applies.
	public float attackRange;
}
