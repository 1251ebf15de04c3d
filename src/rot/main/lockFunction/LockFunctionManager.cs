// Locking heroes so they cannot be sold or used up: whether the feature is on, and which are locked.
using drataTo.Utils.Core;
using rot.main.views.collect;

namespace rot.main.lockFunction
{
	public class LockFunctionManager
	{
		public bool Enable = true;

		public LockFunctionManager()
		{
			Service.Set(this);
		}

		public bool IsLocked(int collectId, CollectType type)
		{
			if (type != CollectType.HERO) return false;
			HeroCollectData hero = Service.Get<UserCollectData>().GetHeroCollectData(collectId);
			return hero != null && hero.locked;
		}
	}
}
