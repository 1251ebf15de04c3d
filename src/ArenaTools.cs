// Another player, as the server sends their details, seen as an arena opponent with one of their teams.
using System;
using System.Collections.Generic;
using rot.main.telvodexager;
using rot.net;
using rot.net.model.receive;

/// <summary>
/// Picks the team for the purpose, turns each slot into an OpponentHero from the matching inventory
/// item, finds the team's formation, and works out the level from the experience text.
/// </summary>
public static class ArenaTools
{
	public static ArenaOpponentData ConvertArenaOpponentData(Purpose purpose, rot.net.UserData data)
	{
		Team team = Array.Find(data.teamData.teams, t => t.purpose == purpose) ?? new Team();
		List<OpponentHero> heroes = new List<OpponentHero>();
		for (int slot = 0; slot < team.heroes.Length; slot++)
		{
			HeroCollectItem item = Array.Find(data.inventoryData.heroCollectItems, h => h.collectId == team.heroes[slot]);
			// A slot whose collect id matches no item is skipped, and the heroes after it keep
			// their own slot numbers.
			if (item == null) continue;
			OpponentHero hero = new OpponentHero();
			hero.configId = item.configId;
			hero.level = item.level;
			hero.enchantLevel = item.enchantLevel;
			hero.slot = slot;
			// Slots past the skill orders fall back to the slot index: with two orders, slot 2
			// gets order 2.
			hero.skillOrder = slot < team.skillOrders.Length ? team.skillOrders[slot] : slot;
			heroes.Add(hero);
		}
		Formation formation = FormationTools.GetFormation(data.formationData == null ? new Formation[0] : data.formationData.formations, team.formationId);
		long exp;
		// Experience text that does not parse leaves exp at 0.
		long.TryParse(data.exp, out exp);
		return new ArenaOpponentData(data.userId, data.displayName, data.avatar, UserTools.GetLevel(exp), data.pvpData == null ? 0 : data.pvpData.currentRank, heroes.ToArray(), formation);
	}
}
