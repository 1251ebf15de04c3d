// The friends' heroes that can help in a battle, as the server listed them ("mates").
using drataTo.Utils.Core;
using LitJson;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnGetSwitchMatesCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	[Inject]
	public OnUpdateSwitchMateSignal onUpdateSwitchMateSignal { get; set; }

	public override void Execute()
	{
		SwitchMateTelvoDexager switchMates = Service.Get<SwitchMateTelvoDexager>();
		ISFSArray mates = obj.GetSFSArray("mates");
		switchMates.mates.Clear();
		for (int i = 0; i < mates.Size(); i++)
		{
			switchMates.mates.Add(JsonMapper.ToObject<SwitchMate>(mates.GetSFSObject(i).ToJson()));
		}
		onUpdateSwitchMateSignal.Dispatch();
	}
}
