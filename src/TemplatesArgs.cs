/*
 * Argument objects handed to the entity templates' onBuild and lastSetup. BaseHeroTemplateArgs
 * carries the hero data, abilities, spawn position, prefab and health bar type, and two subclasses
 * add fields. MemberTemplateArgs adds the teamSlot that MemberTemplate casts for, and
 * ArenaTemplateArgs adds a group name, index and skill order.
 */
using Artemis;
using UnityEngine;
using rot.main.logic;
using rot.main.telvodexager;
using rot.utils;

public class ArenaTemplateArgs : BaseHeroTemplateArgs
{
  public string group;
  public int index;
  public int skillOrder;

  /// <summary>
  /// skillOrder is required and comes before pos, while group defaults to AllianceGroup and index
  /// to 0.
  /// </summary>
  public ArenaTemplateArgs(HeroData heroData, EntityAbilities abilities, int skillOrder, Vector3 pos, GameObject prefab, HpBarType healthBarType = HpBarType.SMALL, string group = "AllianceGroup", int index = 0) :
    base(heroData, abilities, pos, prefab, healthBarType)
  {
    this.group = group;
    this.index = index;
    this.skillOrder = skillOrder;
  }
}

public class BaseHeroTemplateArgs
{
  public Vector3 pos;
  public HeroData heroData;
  public EntityAbilities abilities;
  public HpBarType healthBarType;
  public GameObject prefab;

  public BaseHeroTemplateArgs(HeroData heroData, EntityAbilities abilities, Vector3 pos, GameObject prefab, HpBarType healthBarType = HpBarType.SMALL)
  {
    this.pos = pos;
    this.heroData = heroData;
    this.abilities = abilities;
    this.healthBarType = healthBarType;
    this.prefab = prefab;
  }
}

public class MemberTemplateArgs : BaseHeroTemplateArgs
{
  public int teamSlot;

  public MemberTemplateArgs(HeroData heroData, EntityAbilities abilities, Vector3 pos, GameObject prefab, HpBarType healthBarType = HpBarType.SMALL, int teamSlot = 0) :
    base(heroData, abilities, pos, prefab, healthBarType)
  {
    this.teamSlot = teamSlot;
  }
}
