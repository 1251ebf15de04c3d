// Takes a hero out of every team it is in, as combining it requires, then runs the success callback and reports it.
using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.command.impl;

public class DissmissAllCmd : Command
{
	[Inject]
	public SendDismissAllObject param { get; set; }

	[Inject]
	public OnHeroDismissAllSuccessSignal onHeroDismissAllSuccessSignal { get; set; }

	public override void Execute()
	{
		Service.Get<UserTeam>().DissmissAll(param.collectedHeroId);
		if (param.onSuccess != null)
		{
			param.onSuccess.Execute();
		}
		onHeroDismissAllSuccessSignal.Dispatch();
	}
}
