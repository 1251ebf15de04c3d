/// <summary>
/// Steps of a normal-attack combo. NONE is 0, so FIRST is 1.
/// </summary>
public enum NormalAttackComboType
{
	NONE ,
	FIRST,
	SECOND,
	THIRD
}
