// Opens a friend's profile; back returns to where it was opened from.

public class ShowFriendInfoCmd : BaseShowPopupCmd
{
	[Inject]
	public FriendData friendData { get; set; }

	[Inject]
	public EventDelegate back { get; set; }

	public override void Execute()
	{
		GetInstance<FriendInfoPopup>().Show(friendData, back);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/FriendInfoPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
