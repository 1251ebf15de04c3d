// The information popup of the hero last looked at: the buttons on it act on its hero (collectID) and find it through Service.
using drataTo.Utils.Core;

public class CacheHeroInfoPopup : BasePopup
{
	public int collectID;

	protected override void Awake()
	{
		base.Awake();
		Service.Set(this);
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}
}
