/// <summary>
/// Optional normal-attack behaviour: None, or FollowJoint.
/// </summary>
public enum NormalAttackExtension
{
	None,
	FollowJoint
}
