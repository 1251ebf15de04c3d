/*
 * Holds arena team formation tables keyed by the string form of their ids, and answers lookups by
 * turning int arguments into those keys. Enhancement stats use a combined "formationId_enhanceLv"
 * key. The formation list is built once from the formation table, sorted by ID and cached, so
 * later changes to the table do not show up in it.
 */
using System;
using System.Collections.Generic;

public class ArenaTeamFormationConfig: IConfig
{
	public Dictionary<string, FormationInfo> formation = new Dictionary<string, FormationInfo>();
	public Dictionary<string, ArenaFormationPosition> position = new Dictionary<string, ArenaFormationPosition>();
	public Dictionary<string, FormationEnhanceRequirements> formationEnhanceRequirements = new Dictionary<string, FormationEnhanceRequirements>();
	public Dictionary<string, FormationEnhanceLevelCap> formationEnhanceLevelCap = new Dictionary<string, FormationEnhanceLevelCap>();
	public Dictionary<string, FormationEnhanceStats> formationEnhanceStats = new Dictionary<string, FormationEnhanceStats>();
	private List<FormationInfo> cache;

	public ArenaTeamFormationConfig()
	{
	}

	/// <summary>
	/// Builds the key from both numbers, e.g. formation 3 at level 5 gives "3_5"; a missing key
	/// returns a fresh object with zero bonuses instead of throwing.
	/// </summary>
	public FormationEnhanceStats GetEnhanceStats(int formationId, int enhanceLv)
	{
		string key = formationId + "_" + enhanceLv;
		FormationEnhanceStats stat = new FormationEnhanceStats();
		if (formationEnhanceStats.ContainsKey(key))
			stat = formationEnhanceStats[key];
		return stat;
	}
	
	public List<FormationInfo> GetListFormation()
	{
		// The list is built only on the first call and the same instance is returned afterwards,
		// so a caller that changes it changes the cached copy every later caller sees.
		if (cache == null) {
			cache = new List<FormationInfo>();
			foreach (KeyValuePair<string, FormationInfo> values in formation) {
				cache.Add(values.Value);
			}
			cache.Sort(Comparer);
		}
		return cache;
	}

	/// <summary>
	/// Orders formations by ascending ID for the sort above.
	/// </summary>
	private int Comparer(FormationInfo a, FormationInfo b)
	{
		return a.ID.CompareTo(b.ID);
	}
	
	/// <summary>
	/// Unlike GetEnhanceStats, this and the lookups below index the dictionary directly and throw
	/// KeyNotFoundException for an unknown key.
	/// </summary>
	public FormationEnhanceRequirements GetEnhanceRequirements(int level)
	{
		return formationEnhanceRequirements[level.ToString()];
	}
	
	public FormationEnhanceLevelCap GetEnhanceLevelCap(int level)
	{
		return formationEnhanceLevelCap[level.ToString()];
	}

	public FormationInfo GetArenaTeamFormation(int formationID)
	{
		return formation[formationID.ToString()];
	}
	
	public ArenaFormationPosition GetPosition(int cellID)
	{
		return position[cellID.ToString()];
	}
	
	/// <summary>
	/// formationSlot indexes the formation's cells list, so an unknown formation or a slot outside
	/// that list throws; the initial -1 is overwritten whenever the method returns.
	/// </summary>
	public int GetCellID(int formationID, int formationSlot)
	{
		int cellID = -1;
		FormationInfo info = GetArenaTeamFormation(formationID);
		cellID = info.cells[formationSlot];
		return cellID;
	}
	
	public void MapValue()
	{
		//Nothing.
	}
}

public class FormationInfo : WrapContentData
{
	public FormationInfo(){}

	public int ID{ get; set; }
	public List<int> cells{ get; set; }
	public string nameLocalizationKey{ get; set; }
	public string descLocalizationKey{ get; set; }
}

public class ArenaFormationPosition
{
	public ArenaFormationPosition(){}
	
	public int position{ get; set; }
	public int atkPW{ get; set; }
	public int defPW{ get; set; }
	public int maxHP{ get; set; }
}

public class FormationEnhanceRequirements
{
	public FormationEnhanceRequirements(){}

	public int level{ get; set; }
	public int gold{ get; set; }
}

public class FormationEnhanceLevelCap
{
	public FormationEnhanceLevelCap(){}

	public int userLevel{ get; set; }
	public int enhanceLevelCap{ get; set; }
}

public class FormationEnhanceStats
{
	public FormationEnhanceStats(){}
	
	public int formationID{ get; set; }
	public int enhanceLv{ get; set; }
	public double atkBonus{ get; set; }
	public double defBonus{ get; set; }
}
