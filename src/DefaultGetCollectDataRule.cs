// The inventory rule that lets every item through.
using rot.main.story;

public class DefaultGetCollectDataRule : IGetCollectDataRule
{
	public bool IsSuitableConditions(ICollectData collectData)
	{
		return true;
	}
}
