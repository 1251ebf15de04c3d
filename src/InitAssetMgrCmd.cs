// START step: the asset loader the managers and views load through (Service.Get<RotAssetLoader>()).
using strange.extensions.command.impl;

public class InitAssetMgrCmd : Command
{
	public override void Execute()
	{
		new RotAssetLoader();
	}
}
