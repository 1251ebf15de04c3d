// Opens the terms of service page.
using System;

public class ShowTermOfServicePopupCmd : BaseShowPopupCmd
{
	/// <summary>
	/// A System.Action, not the EventDelegate other commands here take; it goes to the popup and is
	/// never run here.
	/// </summary>
	[Inject]
	public Action onAccept { get; set; }

	public override void Execute()
	{
		GetInstance<TermOfServicePopup>().Show(onAccept);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/TermOfServicePopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
