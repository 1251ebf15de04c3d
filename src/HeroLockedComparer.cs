// Orders heroes for selling: unlocked heroes (the ones that can be sold) before locked ones.
public class HeroLockedComparer : CollectDataComparer
{
	public override int Compare(ICollectData x, ICollectData y)
	{
		return ((HeroCollectData)x).locked.CompareTo(((HeroCollectData)y).locked);
	}
}
