/*
 * Lets the player page through VIP levels, showing each level's title, privileges text and
 * level-up rewards. One frame after the object is enabled, the page starts at the player's own VIP
 * level. Next and Back then move it between 1 and the number of reward entries in the VIP config.
 * Each change rebuilds data in Init and redraws the pooled reward items in ShowRewards.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.config;
using drataTo.Utils.Core;

public class VipPrivilegesContainer : MonoBehaviour 
{
	public UILabel titleLb;
	public GameObject nextBtn;
	public GameObject prevBtn;
	public UIScrollView scrollview;
	public UIScrollView rewardView;
	public UITable table;
	public VipPrivilegesView contentView;

	private GameObject prefab;
	private List<GiftInfo> data = new List<GiftInfo>();
	private List<ReciveGiftItemView> itemViews = new List<ReciveGiftItemView>();

	private int currentVipLevel;
	private int maxVipLevel;

	void Awake () {
		UIEventListener.Get(nextBtn).onClick += Next;
		UIEventListener.Get(prevBtn).onClick += Back;
		prefab = Resources.Load("GUIPrefabs/Message/CollectGiftItem") as GameObject;
		maxVipLevel = Service.Get<ConfigManager>().GetVipConfig().rewards.Count;
	}

	void OnEnable () {
		StartCoroutine(Wait());
	}

	System.Collections.IEnumerator Wait() {
		yield return null;
		currentVipLevel = Service.Get<UserData>().GetVipLevel();
		// A level of 0 is shown as VIP 1.
		if (currentVipLevel < 1) {
			currentVipLevel += 1;
		}
		Init(currentVipLevel);
		ShowRewards();
	}

	void Init(int id) {

		titleLb.text = "VIP " + id;
		contentView.Init(id);
	
		data = new List<GiftInfo>();
		List<rot.net.model.ItemInfo> itemList = Utils.GetVipLvUpRewards(id);
		for (int i = 0; i < itemList.Count; i++) {
			data.Add(Utils.ConvertItemToGift(itemList[i]));
		}
	}

	void ShowRewards() {
		// The loop covers the larger of the pool and the reward list. With 3 views and 5 rewards,
		// two views are created; with 5 views and 2 rewards, the last 3 are hidden.
		int length = itemViews.Count > data.Count ? itemViews.Count : data.Count;
		for (int i = 0; i < length; i++) {
			if (i + 1 > itemViews.Count) {
				GameObject obj = NGUITools.AddChild(table.gameObject, prefab);
				itemViews.Add(obj.GetComponent<ReciveGiftItemView>());
			}
			if (i < data.Count) {
				itemViews[i].Show(data[i]);
			} else {
				itemViews[i].Hide();
			}
		}
		table.Reposition();
	}

	void Next (GameObject o) {
		if (currentVipLevel < maxVipLevel) {
			currentVipLevel += 1;
		}
		Init(currentVipLevel);
		ShowRewards();
	}
	
	void Back (GameObject o) {
		if (currentVipLevel > 1) {
			currentVipLevel -= 1;
		}
		Init(currentVipLevel);
		ShowRewards();
	}
}
