/// <summary>
/// Kinds of crusade reward, backed by int with fixed values from zero to five.
/// </summary>
public enum CrusadeRewardType : int
{
	Gold=0,
	Cp=1,
	Scroll=2,
	Equipment=3,
	RandomCoupon=4,
	Hero=5
}
