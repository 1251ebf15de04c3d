/*
 * Wraps one gem's config stats and the option those stats point to, both looked up through
 * ConfigManager by gem id. It exposes the option's chance, value, duration, cooldown, script and
 * localized text. Gems that share an option id can be ranked with CompareOption or merged with
 * StackOption, which raises this gem's chance by the other gem's chance.
 */
using UnityEngine;
using rot.config;

public class GemData
{
	/// <summary>
	/// Extra chance gained from StackOption and added in GetChance. The copy constructor does not
	/// carry it over, so a copy starts again from the plain config chance.
	/// </summary>
	private float stackChance;

	public GemData( int ID = 1, int collectID = 0 )
	{
		this.collectID = collectID;

		ConfigManager config = drataTo.Utils.Core.Service.Get<ConfigManager>();
		this.stats = config.GetGemConfig().GetGemStats( ID );
		// The option is found through the id stored in the stats, so the stats must be loaded
		// first; ConfigManager must already be registered with Service.
		this.option = config.GetGemConfig().GetGemOption( this.stats.option );
	}

	public GemData( GemData pData )
	{
		this.collectID = pData.collectID;
		this.stats = pData.stats;
		this.option = pData.option;
	}

	public GemStats stats{ get; set;}
	public GemOption option{ get; set;}
	
	public int collectID{ get; set; }
	
	public EntityAbilities GetAbilities()
	{
		EntityAbilities abilities = new EntityAbilities();
		abilities = Utils.TransferData( new TransferDataWithMerge( stats, abilities ) );
		return abilities;
	}
	
	public int GetID()
	{
		return stats.id;
	}
	
	public float GetDuration()
	{
		return stats.optionDuration;
	}
	
	public float GetChance()
	{
		return stats.optionChance + stackChance;
	}
	
	public float GetValue()
	{
		return stats.optionValue;
	}
	
	public float GetCD()
	{
		return stats.optionCooldown;
	}
	
	public string GetScript()
	{
		return option.script;
	}

	public string GetOptionContent()
	{
		return Localization.Get(option.localizationKey);
	}

	public int GetOptionValueMutipleFactor()
	{
		return option.multiple;
	}
	
	public GemType GetGemType()
	{
		return stats.type;
	}

	/// <summary>
	/// Options with different ids return 0, the same as a tie. Otherwise chance decides first, then
	/// value, then duration; for example, equal chances of 0.2 with values 5 and 3 return 1.
	/// </summary>
	public int CompareOption( GemData pGem )
	{
		if( this.option.id != pGem.option.id )
			return 0;

		int chanceComparer = this.GetChance().CompareTo( pGem.GetChance() );
		int valueComparer = this.GetValue().CompareTo( pGem.GetValue() );
		int durationComparer = this.GetDuration().CompareTo( pGem.GetDuration() );

		return chanceComparer != 0 ? chanceComparer : valueComparer != 0 ? valueComparer : durationComparer;
	}

	public bool StackOption( GemData pGem )
	{
		if( this.option.id != pGem.option.id )
			return false;

		// Adds the other gem's whole chance, including its own stacked part, so stacking a gem at
		// 0.1 onto one at 0.2 makes GetChance return 0.3.
		this.stackChance += pGem.GetChance();
		return true;
	}
}
