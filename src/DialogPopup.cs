/*
 * Plays a queued list of character dialog lines one at a time through the story-line dialog
 * signal, then hides and runs an optional callback. Each line's onComplete and the next button
 * both call ShowNextDialog, which advances one shared index.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class DialogInfos
{
	public EventDelegate eventWhenDone;
	public List<DialogInfo> dialogs = new List<DialogInfo>();

	public DialogInfos(EventDelegate eventWhenDone = null)
	{
		this.eventWhenDone = eventWhenDone;
	}
}

public class DialogInfo
{
	public int uiName;
	public string characterName;
	public string dialog;

	public DialogInfo(int uiName, string charName, string dialog)
	{
		this.uiName = uiName;
		this.characterName = charName;
		this.dialog = dialog;
	}
}

public class DialogPopup : BasePopup {

	private DialogInfos dialogInfos;
	/// <summary>
	/// Starts at -1 so the first ShowNextDialog call lands on entry 0.
	/// </summary>
	private int dialogIndex = -1;

	void Awake()
	{
		base.Awake();
	}

	void OnDestroy()
	{
		base.OnDestroy();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.None;
	}

	public void Show(DialogInfos dialogInfos)
	{
		this.dialogInfos = dialogInfos;
		dialogIndex = -1;
		ShowNextDialog();
		NGUITools.SetActive(gameObject, true);
	}

	private void ShowNextDialog()
	{
		dialogIndex++;
		if (dialogIndex < dialogInfos.dialogs.Count)
		{
			var dialogInfo = dialogInfos.dialogs[dialogIndex];

			var param = new ShowDialogParameter(
				dialogInfo.characterName,
				dialogInfo.dialog
			);

			// uiName is cast straight to TutorialNpc, so it must hold a value of that enum.
			param.npc = (TutorialNpc)dialogInfo.uiName;
			param.onComplete = new EventDelegate(() =>
			{
				ShowNextDialog();
			});
			// True only for the last line; with 3 lines, only at index 2.
			param.disableWhenComplete = dialogIndex >= dialogInfos.dialogs.Count - 1;

			Service.Get<SignalManager>().showStoryLineDialogSignal.Dispatch(param);
		}
		else
		{
			// Reached once the index passes the end, which happens right away for an empty list.
			Hide();
			if (dialogInfos.eventWhenDone != null)
			{
				dialogInfos.eventWhenDone.Execute();
			}
		}
	}

	public void ButtonClickNextDialog()
	{
		ShowNextDialog();
	}
}
