/*
 * Adds a collected hero to a team slot after a validity check. GetError scans the target team and
 * returns a localized message for a clashing hero or hero group, or an empty string. With no error
 * the equip sound plays, UserTeam adds the hero, the tutorial key is dispatched and the
 * team-modify mask popup is hidden; otherwise an error popup shows the message with an OK button.
 */
using rot.main.telvodexager;
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;

public class QuickHeroAddToTeamCmd : strange.extensions.command.impl.Command
{
    [Inject]
    public SendHeroAddObject parameter { get; set; }

    public override void Execute()
    {
        string errorString = GetError();
        if(string.IsNullOrEmpty(errorString))
        {
            var userTeam  = Service.Get<UserTeam>();
            
            // sfx
            SoundManager.Get().PlaySfx(UISfx.EQUIP_HERO);
            userTeam.AddHeroToTeam(parameter.teamToAdd,parameter.positionToAdd,parameter.collectedHeroId);

            // tutorial
            Service.Get<TutorialManager>().Dispatch(TutorialKey.QUICK_ADDHERO_TOTEAM);

            // hide back part
            Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
        }
        else // showErrorPopup
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(errorString, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
        }
    }

    /// <summary>
    /// Checks the slots of the target team in order and returns the first message found. The same
    /// hero ID is rejected in any slot, even the target slot, while a shared hero group is rejected
    /// only in another slot. Example: targeting slot 2 when slot 2 holds a same-group hero passes,
    /// but targeting slot 0 fails.
    /// </summary>
    string GetError()
    {
        UserTeam userTeam = Service.Get<UserTeam>();
        TeamData teamData = userTeam.GetTeamData(parameter.teamToAdd);
        List<int> collectIDs = teamData.GetTeamCollectID();
        HeroCollectData heroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(parameter.collectedHeroId);
        HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();

        for (int i = 0 ; i < collectIDs.Count ; i ++)
        {
            HeroCollectData otherHeroCollectData = Service.Get<UserCollectData>().GetHeroCollectData(collectIDs[i]);
            // Slots whose ID yields no collect data are skipped.
            if (otherHeroCollectData != null)
            {
                if (heroCollectData.ID == otherHeroCollectData.ID)
                {
                    return Localization.Get(StatusCode.SAME_HERO_ID_EXISTED_IN_TEAM.ToString());
                }

                int groupId = heroConfig.GetHeroGroupID(heroCollectData.ID);
                if (groupId == heroConfig.GetHeroGroupID(otherHeroCollectData.ID) && parameter.positionToAdd != i)
                {
                    return Localization.Get(StatusCode.SAME_HERO_GROUP_EXISTED_IN_TEAM.ToString());
                }
            }
        }
        return string.Empty;
    }
}
