/*
 * Access levels ordered from invalid (0) up to god (5).
 */
namespace rot.main.config
{
	public enum AccessLevel
	{
		InvalidAccess, // = 0
		AIAccess, // = 1
		UserAccess, // = 2
		HighAccess, // = 3
		AdvanceAccess, // = 4
		GodAccess // = 5
	}
}
