// The stats to add together: each number of the source goes onto the target's stat of the same name.
public class TransferDataWithMerge
{
	public readonly object source;
	public readonly EntityAbilities target;

	public TransferDataWithMerge(object source, EntityAbilities target)
	{
		this.source = source;
		this.target = target;
	}
}
