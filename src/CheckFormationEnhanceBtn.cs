/*
 * Writes into a label whether the formation of the team named in showTeamFormationParameter can be
 * enhanced further. It compares the user's level with the requirement of the next enhance level.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class CheckFormationEnhanceBtn : MonoBehaviour 
{
    public UILabel lb;

	public void UpdateData()
    {
        ShowTeamFormationParameter param = Service.Get<GameStaticData>().showTeamFormationParameter;
        TeamData team = Service.Get<UserTeam>().GetTeamData(param.teamID);
        rot.net.Formation formation = FormationTools.GetFormation(Service.Get<UserData>().formationData.formations, team.formationID);
        string showText = string.Empty;
        if (formation.enhanceLevel < Service.Get<ConfigManager>().GetConstantConfig().maxFormationEnhanceLv)
        {
            // Requirements are looked up for the next level, so a formation at level 2 checks the
            // level-3 entry.
            FormationEnhanceRequirements requirement = Service.Get<ConfigManager>().GetArenaTeamFormationConfig().GetEnhanceRequirements(formation.enhanceLevel + 1);
            int userLevel = Service.Get<UserData>().GetLevel();
            int requireLevel = requirement.level;
            if (userLevel >= requireLevel)
            {
                showText = LocalizationText.CAN_BE_ENHANCE;
                lb.pivot = UIWidget.Pivot.Center;
            }
            else
            {
                // With a required level of 25 and a user level of 20, this builds two lines,
                // required then current, and aligns the label left.
                string strL =  LocalizationText.REQUIRED + ":  " + LocalizationText.LV +"."+ requireLevel;
                string strC =  LocalizationText.CURRENT + ":  " + LocalizationText.LV+"." + userLevel;
                showText = strL + "\n" + strC ;
                lb.pivot = UIWidget.Pivot.Left;
            }
        }
        else
        {
            // The label pivot is not changed on this path.
            showText = LocalizationText.MAX_ENHANCE_LEVEL;
        }

        lb.text = showText;
    }
}
