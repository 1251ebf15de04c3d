// After the shared finish steps, reports the end of a story battle to the server when a battle id exists: its result, its score (the stars its timer shows: three under the dungeon's three-star time, two under its two-star time, else one; none when lost), the dungeon's exp and the frames played.
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.command
{
	public class FinishDungeonBattleCmd : FinishBattleCmd
	{
		[Inject]
		public bool result { get; set; }

		public override void Execute()
		{
			base.Execute();
			string battleId = Service.Get<GameStaticData>().battleID;
			if (string.IsNullOrEmpty(battleId)) return;
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			rot.main.systems.NormalSceneRuleSystem rules = Service.Get<GameModeData>().RuleSystem;
			int playTime = (int)rules.GetDuration();
			int stars = !result ? 0 : playTime < dungeon.threeStarTime ? 3 : playTime < dungeon.twoStarTime ? 2 : 1;
			Service.Get<SignalManager>().sendScenarioBattleEndSignal.Dispatch(new SendScenarioBattleEndObject(result, stars, dungeon.userExp, dungeon.heroExp, battleId, rules.GetElapsedFrames(isTurnBase: false)));
		}
	}
}
