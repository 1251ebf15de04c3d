// Remembers the helper hero picked for the next battle (NOT_USE_MATE for none).
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class SelectMateCmd : Command
{
	[Inject]
	public string mateId { get; set; }

	public override void Execute()
	{
		Service.Get<SwitchMateTelvoDexager>().SetCurrentSelectMate(mateId);
	}
}
