// The helper heroes other players lend for a dungeon, and the one picked for the next battle.
using System.Collections.Generic;
using drataTo.Utils.Core;

public class SwitchMateTelvoDexager
{
	public const string NOT_USE_MATE = "NOT_USE_MATE";

	// The helpers the server last sent.
	public List<SwitchMate> mates = new List<SwitchMate>();

	string currentSelectMate = NOT_USE_MATE;

	public SwitchMateTelvoDexager()
	{
		Service.Set(this);
	}

	public string GetCurrentSelectMate()
	{
		return currentSelectMate;
	}

	public void SetCurrentSelectMate(string mateId)
	{
		currentSelectMate = mateId;
	}

	public void ResetCurrentSelectMate()
	{
		currentSelectMate = NOT_USE_MATE;
	}

	// Highest grade first, or highest level first.
	public List<WrapContentData> GetListMates(bool sortGrade)
	{
		HeroConfig heroes = Service.Get<ConfigManager>().GetHeroConfig();
		List<SwitchMate> sorted = new List<SwitchMate>(mates);
		sorted.Sort((a, b) => sortGrade
			? heroes.FindHeroAdvanceStats(b.configHeroId).grade.CompareTo(heroes.FindHeroAdvanceStats(a.configHeroId).grade)
			: b.heroLevel.CompareTo(a.heroLevel));
		return sorted.ConvertAll(mate => (WrapContentData)mate);
	}
}
