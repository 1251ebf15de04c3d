// The tooltip listing a reward chest's gifts; it shows while the chest is held and hides when it is let go.
public class GuildBossChestRewardTooltip : BasePopup
{
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.None;
	}
}
