// Signals of rot.main.guild.
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using strange.extensions.signal.impl;

namespace rot.main.guild
{
	/// <summary>
	/// A colour selection dispatches its colour on tap, and every selection marks itself only when
	/// the colour matches its own.
	/// </summary>
	public class ChangeGuildFlagColorSignal : Signal<GuildFlagColorType> { }
	public class ChangeGuildFlagIdSignal : Signal<int> { }
	/// <summary>
	/// Dispatched only when a recruitment toggle turns on, with that toggle's index cast to
	/// GuildPrivacy.
	/// </summary>
	public class ChangeGuildPrivacySignal : Signal<GuildPrivacy> { }
	public class GmOnEditGuildInfoSignal : Signal { }
	public class GmOnPromoteGuildMemberSuccessSignal : Signal { }
	public class MemberOnGuildLevelUpSignal : Signal { }
	public class MemberOnNotifyKickedGuildMemberSignal : Signal { }
	public class MemberOnPromoteGuildMemberSuccessSignal : Signal { }
	public class NotifyAllMemberCheckInGuildSuccessSignal : Signal { }
	public class OnChangeGuildNoticeSignal : Signal { }
	public class OnRefreshGuildInnBorrowSignal : Signal { }
	public class OnRefreshGuildInnRentSignal : Signal { }
	public class OnSendGuildJoiningRequestResponseSignal : Signal { }
	public class OnUpdateUserGuildJoinedSignal : Signal<Guild> { }
	/// <summary>
	/// Bound to UpdateUserGuildJoinedCmd, so each dispatch runs that command with the guild, unlike
	/// the singleton OnUpdateUserGuildJoinedSignal.
	/// </summary>
	public class UpdateUserGuildJoinedSignal : Signal<Guild> { }
	public class UpdateGuildJoiningRequestSignal : Signal { }
	public class UpdateGuildSuggestionSignal : Signal { }
	public class UpdateGuildTotalCoinSignal : Signal { }
	public class RefreshGuildMapSignal : Signal { }
	/// <summary>
	/// Named in full because rot.main.view is not among this file's usings.
	/// </summary>
	public class OnUpdateGuildBossDamageResultSignal : Signal<rot.main.view.GuildBossDamageResultParameter> { }
	public class GoToGuildHomeTownSignal : Signal { }
	public class LoadSceneGuildMapSignal : Signal { }
	/// <summary>
	/// Bound to ShowChooseGuildFlagPopupCmd and carries an int, as ChangeGuildFlagIdSignal does.
	/// </summary>
	public class ShowChooseGuildFlagPopupSignal : Signal<int> { }
	public class ShowGuildPreparationPopupSignal : Signal { }
	/// <summary>
	/// Carries the chest's rewards as a list of GiftInfo.
	/// </summary>
	public class ShowGuildBossChestRewardTooltipSignal : Signal<List<GiftInfo>> { }
}
