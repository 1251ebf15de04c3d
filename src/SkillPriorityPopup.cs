/*
 * Lists the five team slots side by side with the five skill-order positions, built once from
 * prefabs in Awake. Show stores the team and fills both rows. The popup also observes UserTeam for
 * skill priority updates and refills from the stored team, so Show must run before such an update
 * arrives. While change mode is on, a mask is shown, and clicking it dispatches the signal that
 * ends change mode.
 */
using rot.main.telvodexager;
using UnityEngine;
using rot;
using drataTo.Utils.Core;

public class SkillPriorityPopup : BasePopup, Observer<UserTeam> {

	public GameObject btn_close;
	public GameObject btn_reset;
	public UITable table_hero;
	public UITable table_skill;
	public GameObject btn_mask;
	public GameObject wg_mask;
	
	TeamData teamData;	
	SkillPriorityHeroView[] heroes;
	SkillPriorityCardView[] skills;

	protected override void Awake ()
	{
		base.Awake ();
		Init ();
		UIEventListener.Get (btn_close).onClick += Hide;
		UIEventListener.Get (btn_mask).onClick += ClickMask;
		UIEventListener.Get (btn_reset).onClick += ResetDefault;
		// The observer is removed in OnDestroy.
		Service.Get<UserTeam> ().AddObserver (this, UpdateType.SKILL_PRIORITY.GetHashCode ());
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		Service.Get<UserTeam> ().RemoveObserver (this);
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}

	private void Init()
	{
		NGUITools.SetActiveSelf (wg_mask, false);
		heroes = new SkillPriorityHeroView[5];
		skills = new SkillPriorityCardView[5];
		GameObject heroPrefab = Resources.Load<GameObject>("GUIPrefabs/SkillPriorityHeroView");
		GameObject skillPrefab = Resources.Load<GameObject>("GUIPrefabs/SkillPriorityCardView");
		for(int i=0; i<5; i++)
		{
			GameObject heroObj = NGUITools.AddChild(table_hero.gameObject, heroPrefab);
			GameObject skillObj = NGUITools.AddChild (table_skill.gameObject, skillPrefab);
			heroes [i] = heroObj.GetComponent<SkillPriorityHeroView> ();
			skills [i] = skillObj.GetComponent<SkillPriorityCardView> ();
			// Each card and hero view gets its zero-based index once here; later updates only
			// change their content.
			skills [i].InitPriority (i);
			heroes [i].SetTeamSlot (i);
		}
		table_skill.Reposition ();
		table_hero.Reposition ();
	}

	public void Show(TeamData teamData)
	{
		NGUITools.SetActiveSelf (gameObject, true);
		this.teamData = teamData;
		Updatedata (teamData);
	}
	
	public void OnChangeToChangeSkillPriority(bool isChange)
	{
		NGUITools.SetActiveSelf (wg_mask, isChange);
	}

	private void Updatedata(TeamData teamData)
	{
		UserData userData = Service.Get<UserData> ();
		for(int i = 0; i < 5; ++i)
		{
			int heroCollectId = teamData.GetHeroCollectId(i);
			// Slot i's hero comes from the team slot, while skill card i shows the hero at
			// skill-order position i.
			int skillPriority = teamData.GetHeroInSkillOrder(i);
			ShowHero(i, heroCollectId);
			ShowSkill(i, skillPriority);
			// Locking runs after the show calls, so a locked index overrides whatever was just
			// drawn.
			if(userData.IsLock(i))
			{
				skills [i].Lock ();
				heroes [i].Lock ();
			}
		}
	}

	public void UpdateObserver (UserTeam subcriber, int type)
	{
		Updatedata (teamData);
	}

	void ClickMask(GameObject o)
	{
		Service.Get<SignalManager>().changeUiToChangeSkilPrioritySignal.Dispatch(false);

	}
	
	void ResetDefault(GameObject o)
	{
		Service.Get<UserTeam> ().ResetSkillPriorityToDefault (teamData.teamId);
	}

	void ShowHero(int index, int heroCollectId)
	{
		// -1 marks an empty slot; the empty view gets -1 as its priority, which it does not
		// display.
		if(heroCollectId != -1)
		{
			UserCollectData userCollectData = Service.Get<UserCollectData>();
			int skillPriority = teamData.GetSkillOrderWithSlot(index);
			heroes[index].Show(userCollectData.GetHeroCollectData (heroCollectId), skillPriority);
		}
		else
		{
			heroes [index].Show (null, -1);
		}
	}

	void ShowSkill(int index, int heroCollectId)
	{
		if(heroCollectId != -1)
		{
			UserCollectData userCollectData = Service.Get<UserCollectData>();
			skills[index].Show (userCollectData.GetHeroCollectData (heroCollectId));
		}
		else
		{
			skills[index].Show (null);
		}
	}
}
