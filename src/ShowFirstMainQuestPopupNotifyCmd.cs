/*
 * Decides how the first main quest notice appears, using the ID array and the ref cheat flag that
 * MainQuestTools.IsShowFirstMainQuestNotify produces.
 */
using rot.config;
using rot.main.telvodexager;
using UnityEngine;
using drataTo.Utils.Core;

public class ShowFirstMainQuestPopupNotifyCmd : strange.extensions.command.impl.Command {

	[Inject]public ShowPopupNotifyParameter parameter{get;set;}

	public ShowFirstMainQuestPopupNotifyCmd()
	{

	}
	
	public override void Execute ()
	{
		MainQuestConfig mainQuestConfig=Service.Get<ConfigManager>().GetMainQuestConfig();
		bool hasCheat=false;
		int[] ids=MainQuestTools.IsShowFirstMainQuestNotify(ref hasCheat);
		GameLog.Log("222222222222: Show first main quest noti "+(ids==null)+"  "+hasCheat);
		// With IDs, their dialog shows first and the notice popup is dispatched only from the
		// dialog's done event; with null or empty IDs the notice shows at once only when hasCheat
		// is set, else nothing happens.
		if (ids!=null&&ids.Length>0)
		{
			DialogInfos dialogInfos=MainQuestExtension.GetDialogInfos(ids,mainQuestConfig);
			dialogInfos.eventWhenDone=new EventDelegate(() => {
				Service.Get<SignalManager>().showMainQuestNotiPopupSignal.Dispatch(parameter);
			});
			Service.Get<SignalManager>().showDialogPopupSignal.Dispatch(dialogInfos);
		}        
        else if(hasCheat)
        {
			Service.Get<SignalManager>().showMainQuestNotiPopupSignal.Dispatch(parameter);
        }
	}
}
