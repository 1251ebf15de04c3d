/*
 * Shows one event reward and marks it matched when its flippedId is zero or more. TwoOfAKindPopup
 * calls Show on every refresh, after it may have just set that flippedId.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using rot.net.model;
using rot.config;

namespace rot.main.view
{
	public class TOAKRewardView : MonoBehaviour
	{
		public GameObject matchedObj;
		public ItemInfoDisplayView display;
		
		private TOAKReward data;
		
		public void Show(TOAKReward data)
		{
			this.data = data;
			NGUITools.SetActive(matchedObj, IsMatched());
			display.Show(data.reward);
		}
		
		private bool IsMatched()
		{
			return data.flippedId >= 0;
		}
	}
}
