/// <summary>
/// Serializable list of the actions an entity performs or reacts to, from attacks and skills to
/// being hit.
/// </summary>
[System.Serializable]
public enum EntityAction
{
	Attack1,
	Attack2,
	SuperAttack,
	Idle,
	BeHitBySkill,
	CastSkill,
	Move,
	SummonMember,
	BeHitByAtk
}
