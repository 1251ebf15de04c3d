/*
 * Wraps one arena opponent from server data. Null heroes or formation become empty ones, so the
 * getters never meet null. Each list getter first sorts a copy of the heroes by slot. This keeps
 * index i of the hero list, the slot list and the skill-order list pointing to the same hero.
 */
using System.Collections.Generic;
using rot.net.model.receive;

namespace rot.main.telvodexager
{
    // An arena opponent as the arena screens use one: who, and the team they fight with.
    public class ArenaOpponentData
    {
        public string id;
        public string name;
        public string avatar;
        public int level;
        public int rank;
        public int winCount;
        public int secondArenaPoint;
        private OpponentHero[] heroes;
        private rot.net.Formation formation;

        public ArenaOpponentData(string id, string name, string avatar, int level, int rank, OpponentHero[] heroes, rot.net.Formation formation)
        {
            this.id = id;
            this.name = name;
            this.avatar = avatar;
            this.level = level;
            this.rank = rank;
            // winCount and secondArenaPoint are not set here and stay 0 until assigned.
            this.heroes = heroes ?? new OpponentHero[0];
            this.formation = formation ?? new rot.net.Formation();
        }

        /// <summary>The heroes by slot, like a team's.</summary>
        private List<OpponentHero> BySlot()
        {
            List<OpponentHero> list = new List<OpponentHero>(heroes);
            // Sorting a copy leaves the stored array in server order. Heroes in slots 3 and 1 come
            // out as slot 1 first, then slot 3.
            list.Sort((a, b) => a.slot.CompareTo(b.slot));
            return list;
        }

        public List<HeroData> GetListHeroDatas()
        {
            List<HeroData> list = new List<HeroData>();
            foreach (OpponentHero hero in BySlot()) list.Add(new HeroData(hero.configId, hero.level, hero.enchantLevel));
            return list;
        }

        public List<int> GetListSlotHaveHero()
        {
            List<int> list = new List<int>();
            foreach (OpponentHero hero in BySlot()) list.Add(hero.slot);
            return list;
        }

        public List<int> GetSKillOrders()
        {
            List<int> list = new List<int>();
            foreach (OpponentHero hero in BySlot()) list.Add(hero.skillOrder);
            return list;
        }

        public int GetFormationId()
        {
            return formation.configId;
        }

        public int GetFormationEnhanceLv()
        {
            return formation.enhanceLevel;
        }
    }
}
