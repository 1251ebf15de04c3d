// Stats worked out for heroes, kept by hero and level; cleared when a player signs in.
using System.Collections.Generic;

public static class EntityAbilitiesUtils
{
	public static readonly Dictionary<string, EntityAbilities> cache = new Dictionary<string, EntityAbilities>();

	public static void ClearCache()
	{
		cache.Clear();
	}
}
