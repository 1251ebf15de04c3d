/*
 * Checks whether a hero may be combined and routes to the next step. A hero below the max enchant
 * level or below its advance max level gets an error popup. A hero that is still in any team
 * triggers the dismiss-all dispatch instead. Otherwise the combine popup opens. When the hero uses
 * equipment, a popup listing that equipment comes first.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class CheckCombineRequiredCmd : Command
{
    #region Inject
    [Inject]
    public int collectID { get; set; }
    #endregion
    #region Override Methods
    public override void Execute()
    {
        UserCollectData userCollectData = Service.Get<UserCollectData>();
        HeroCollectData data = userCollectData.GetHeroCollectData(collectID);
        List<TeamData> teamWithHero = Service.Get<UserTeam>().GetListTeamHaveHero(data.collectID);
        HeroAdvanceStats advanceData = data.GetHeroData().HeroAdvanceStats;
        ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
        int maxLevelEnchant = constantConfig.maxEnchantLevel;
        int maxHeroLevel = advanceData.maxLevel;
        
        // Both limits must be met. A hero at max level but one enchant level short still fails.
        if (data.enchantLv < maxLevelEnchant || data.lv < maxHeroLevel)
        {
            string popupContent = LocalizationText.NEED_ENCHANT_AND_LV_MAX;
            string bottomBtnTitle = LocalizationText.OK;
            ErrorPopupParameter param = new ErrorPopupParameter(popupContent, bottomBtnTitle, null, ErrorPopupPriority.DEFAULT);
            Service.Get<rot.main.telvodexager.SignalManager>().showErrorPopupSignal.Dispatch(param);
            return;
        }

        if (teamWithHero.Count > 0)
        {
            // Returns after this dispatch, so the combine popup does not open in this run.
            Service.Get<rot.main.telvodexager.SignalManager>().dissmissAllSignal.Dispatch(new SendDismissAllObject(collectID, null, null));
            return;
        }
        
        EventDelegate combineCB = new EventDelegate(() => {
            Service.Get<rot.main.telvodexager.SignalManager>().showHeroCombinePopupSignal.Dispatch(collectID);
        }); 
        
        HeroData heroData = data.GetHeroData();
        List<EquipmentData> listEquipmentUsing = heroData.GetIdEquipmentUsing();
        if (listEquipmentUsing.Count > 0)
        {
            // The combine callback is handed to the equipment popup, so the combine popup opens
            // only if that popup runs the callback.
            ShowHeroEquipmentUsingParameter param = new ShowHeroEquipmentUsingParameter(listEquipmentUsing, LocalizationText.IF_YOU_COMBINE_HERO, combineCB, new EventDelegate());
            Service.Get<rot.main.telvodexager.SignalManager>().showHeroEquipmentUsingPopupSignal.Dispatch(param);
        }
        else
        {
            combineCB.Execute();
        }
    }
    #endregion
}
