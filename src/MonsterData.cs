/*
 * Hero data for monsters: it reads basic stats from the monster config by id and level, and
 * reports that it is not a hero and skips level validation.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class MonsterData: HeroData {

    public MonsterData(int heroId, int _lv) : base(1, 1, 0) {
        this.Init(heroId, _lv, 0);
    }

    protected override bool IsValidateLevel() {
        return false;
    }
    
    public override HeroBasicStats HeroBasicStats {
        get { return Service.Get<ConfigManager>().GetMonsterConfig().FindMonsterBasicStats(heroID, (int) lv); }
    }

    protected override bool IsHero() {
        return false;
    }
}
