/*
 * Kinds of collectable thing; NONE sits third, at value 2.
 */
namespace rot.main.views.collect
{
	public enum CollectType
	{
		HERO,
		EQUIPMENT,
		NONE,
		SHARD,
		COMBINE_SCROLL,
		RELEASE_HERO_MATERIAL,
		SOCKET_GEM,
		SELECTABLE_RESOURCE
	}
}
