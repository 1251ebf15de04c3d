/*
 * A form for editing the joined guild's level requirement, slogan, privacy and flag icon and
 * color. Awake applies the input limits from config and spawns a clickable flag preview that asks
 * for the flag chooser. Show loads the guild's current values into the fields and into local
 * state. Flag id, flag color and privacy are then updated from outside through public setters.
 * Confirm packs the values into a SendEditGuildInfo and dispatches it. The popup does not hide
 * itself on confirm.
 */
using UnityEngine;

public class GuildChangeInfoPopup : BasePopup
{
    public rot.main.guild.GuildCreationRecruitmentView recruitmentView;

	public UILabel lb_name;
	public UIInput lb_level;
	public UIInput lb_slogan;

    private GuildFlagView flagView;
    public UIWidget flagPosition;

	public GameObject btn_confirm;
    public GameObject btn_close;

	/// <summary>
	/// Color selector children, found once in Awake including inactive ones. ShowData tells each of
	/// them the current color.
	/// </summary>
	rot.main.guild.GuildCreationFlagColorSelection[] guildCreationFlagColorSelections;

    rot.main.guild.GuildFlagColorType guildFlagColor = rot.main.guild.GuildFlagColorType.red;
    /// <summary>
    /// The defaults for flag id and color are replaced by the guild's stored values each time
    /// ShowData runs.
    /// </summary>
    int guildFLagId = 1;

	rot.main.guild.GuildNameCheckStatus guildNameCheckStatus;

	Assets.Scripts.net.model.userdata.GuildPrivacy privacy;

    protected override void Awake()
    {
        base.Awake();

		guildCreationFlagColorSelections = GetComponentsInChildren<rot.main.guild.GuildCreationFlagColorSelection> (true);

		// The slogan's character limit comes from the constant config.
		lb_slogan.characterLimit = drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig().guildSloganMaxLenght;
		// The level requirement input's arrayLimit is set to the range 0 to the maximum player
		// level.
		lb_level.arrayLimit = new UnityEngine.Vector2(0, UserTools.GetMaxLevel());

        flagView = rot.main.guild.GuildUtils.SpawnFlag(flagPosition.gameObject, Vector3.one).GetComponent<GuildFlagView>();
        NGUITools.AddWidgetCollider(flagView.gameObject);

        UIEventListener.Get(btn_confirm).onClick += Confirm;
        // Tapping the flag preview does not pick a flag here; it only dispatches the request to
        // show the flag chooser.
        UIEventListener.Get(flagView.gameObject).onClick += ShowChooseGuildFlag;
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(gameObject, true);

        ShowData();
    }

    public void ChangeGuildFlagId(int id)
    {
        // Updates that arrive while the popup is inactive are ignored, so they change neither the
        // stored id nor the preview.
        if (NGUITools.GetActive(gameObject))
        {
            guildFLagId = id;
            // Redraws the preview with the new id and the current color, so the two stay in sync.
            flagView.Show(rot.main.guild.GuildUtils.GetGuildFlagInfo(guildFLagId), guildFlagColor);
        }
    }

    public void ChangeGuildFlagColorType(rot.main.guild.GuildFlagColorType guildFlagColorType)
    {
        if (NGUITools.GetActive(gameObject))
        {
            guildFlagColor = guildFlagColorType;
            // Redraws with the current id and the new color.
            flagView.Show(rot.main.guild.GuildUtils.GetGuildFlagInfo(guildFLagId), guildFlagColor);
        }
    }

	public void OnChangeGuildPrivacy(Assets.Scripts.net.model.userdata.GuildPrivacy privacy)
	{
		this.privacy = privacy; 
	}

	private void ShowData()
	{
		Assets.Scripts.net.model.userdata.Guild guild = drataTo.Utils.Core.Service.Get<UserData> ().userGuildData.joinedGuild;
		lb_name.text = guild.name.ToString ();
		privacy = guild.privacy;
		lb_level.value = guild.levelRequirement.ToString ();
		// The slogan is written to the child label's text, not to the input's value. If the player
		// never types, Confirm sees an empty value and keeps the stored slogan.
		lb_slogan.GetComponentInChildren<UILabel>().text = guild.slogan;
        
		recruitmentView.ResetDefault (privacy);

        guildFLagId = guild.icon;
        // The stored int color is cast straight to the enum.
        guildFlagColor = (rot.main.guild.GuildFlagColorType)guild.iconColor;
        flagView.Show(rot.main.guild.GuildUtils.GetGuildFlagInfo(guildFLagId), guildFlagColor);

		// Tells each color selector the loaded color so their state matches the preview.
		for (int i = 0; i < guildCreationFlagColorSelections.Length; i++) 
		{
			guildCreationFlagColorSelections [i].OnChangeFlagColor(guildFlagColor);
		}
    }

    private void ShowChooseGuildFlag(GameObject o)
    {
        // Sends the current flag id with the request so the chooser can preselect it.
        drataTo.Utils.Core.Service.Get<rot.main.telvodexager.SignalManager>().showChooseGuildFlagPopupSignal.Dispatch(guildFLagId);
    }

	private void Confirm(GameObject o)
	{
		Assets.Scripts.net.model.userdata.Guild guild = drataTo.Utils.Core.Service.Get<UserData> ().userGuildData.joinedGuild;
		// An empty input keeps the guild's existing slogan instead of sending a blank one.
		string slogan = string.IsNullOrEmpty(lb_slogan.value) ? guild.slogan : lb_slogan.value;

		// int.Parse throws a FormatException if the level field is empty or not a number, and the
		// dispatch below is then skipped.
		rot.net.model.send.SendEditGuildInfo param = new rot.net.model.send.SendEditGuildInfo(int.Parse(lb_level.value), guildFLagId, (int)guildFlagColor, privacy, slogan); 

		// Hiding happens later, when GuildChangeInfoPopupMediator receives
		// gmOnEditGuildInfoSignal.
		drataTo.Utils.Core.Service.Get<rot.main.telvodexager.SignalManager> ().sendEditGuildInfoSignal.Dispatch (param);
	}

	
}
