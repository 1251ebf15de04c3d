// Opens the draw shop on the given tab, unless a tutorial step is running, which the shop would break into.
using drataTo.Utils.Core;
using rot.main.config;
using rot.main.signals;
using strange.extensions.command.impl;

public class ShowDrawShopWithCheckTutorialcmd : Command
{
	[Inject]
	public DrawShopTab tab { get; set; }

	[Inject]
	public QuickShowChestShopSignal quickShowChestShopSignal { get; set; }

	public override void Execute()
	{
		if (!Service.Get<TutorialManager>().IsInTutorial())
		{
			quickShowChestShopSignal.Dispatch(tab, null);
		}
	}
}
