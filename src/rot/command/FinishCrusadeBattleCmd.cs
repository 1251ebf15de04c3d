/*
 * Ends a crusade battle. After the base finish logic, it reads elapsed frames. When a battle ID is
 * set, it sends the end-crusade request with the result, the collect IDs of own heroes at zero HP
 * or less, and each opponent's remaining HP. Both lists come from the teams in the stored PvP
 * start parameter, with HP percents taken from the PvP damage manager.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model;
using rot.net.model.send;

namespace rot.command
{
    public class FinishCrusadeBattleCmd : FinishBattleCmd
    {
        #region Inject
        [Inject]
        public bool result { get; set; }
        #endregion
        #region Override Methods
        public override void Execute()
        {
            base.Execute();

            var gameModeData = Service.Get<GameModeData>();
            var elapsedFrames = gameModeData.RuleSystem.GetElapsedFrames(isTurnBase: false);

			// Without a battle ID no request is sent, but the base finish logic has already run.
			if (!string.IsNullOrEmpty(Service.Get<GameStaticData>().battleID))
				Service.Get<SignalManager>().sendEndCrusadeSignal.Dispatch(new SendEndCrusade(
						Service.Get<GameStaticData>().battleID, result, GetDeadHeros(), GetOppHeroStatus(), elapsedFrames));
        }
        #endregion

        private int[] GetDeadHeros()
        {
            TeamWithFormationBuffTelvoDexager teamTelvoDexager = Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager;

            var listDeadHero = new System.Collections.Generic.List<int>();
            var listHero = teamTelvoDexager.GetListMemberData();
            for (int i = 0; i < listHero.Count; i++)
            {
                // The loop index doubles as the slot passed to the damage manager, so member order
                // must match slot order.
                var hpPercent = Service.Get<PvpDamageManager>().GetHpPercent(listHero[i].heroID, i, isSelf: true);
                if (hpPercent <= 0)
                {
                    listDeadHero.Add(listHero[i].collectID);
                }
            }
            return listDeadHero.ToArray();
        }

        private OpponentHeroStatus[] GetOppHeroStatus()
        {
            TeamWithFormationBuffTelvoDexager teamTelvoDexager = Service.Get<GameStaticData>().startPvPParameter.enemyTeamTelvoDexager;
            var oppHeroStatus = new System.Collections.Generic.List<OpponentHeroStatus>();
            var listHero = teamTelvoDexager.GetListMemberData();
            for (int i = 0; i < listHero.Count; i++)
            {
                var hpPercent = Service.Get<PvpDamageManager>().GetHpPercent(listHero[i].heroID, i, isSelf: false);
                // The int cast truncates. A max HP of 1000 with a percent value of 0.4567 gives
                // 456.
                var hpLeft = (int)(teamTelvoDexager.GetMemberFullAbilities(i).maxHp * hpPercent);
                oppHeroStatus.Add(new OpponentHeroStatus(listHero[i].heroID, hpLeft));
            }
            return oppHeroStatus.ToArray();
        }
    }
}
