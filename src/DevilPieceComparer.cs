// Orders pieces and selectable resources by id, so a devil's pieces stand in their number order.
public class DevilPieceComparer : CollectDataComparer
{
	public override int Compare(ICollectData x, ICollectData y)
	{
		return x.ID.CompareTo(y.ID);
	}
}
