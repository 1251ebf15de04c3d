/*
 * VIP gift button, shown only when the second VIP feature is enabled. It notifies while today's
 * check-in count is under the daily maximum and the VIP level is within the configured range. A
 * countdown to the next day starts on enable and updates the label every frame. When the countdown
 * passes zero, the notify state and the label visibility are checked again.
 */
using System;
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

namespace rot.main.view
{
	public class ButtonVipGift : global::ButtonNotify
	{
		public UILabel lbTimeRemain;

		float timeRemain;

		protected override void Awake()
		{
			base.Awake();

			NGUITools.SetActive(gameObject, Service.Get<ConfigManager>().GetConstantConfig().enableSecondVip);
		}

		protected override bool IsNotify()
		{
			var userData = Service.Get<UserData>();
			SecondVipConfig config = Service.Get<ConfigManager>().GetSecondVipConfig();

			bool maxDailyCheckIn = userData.GetVipCheckInCount() < Service.Get<ConfigManager>().GetConstantConfig().secondVipMaxDailyCheckIn;
			bool enoughVipLevel = userData.GetVipLevel() >= config.GetMinVipLevel() &&
				userData.GetVipLevel() <= config.GetMaxVipLevel();

			return maxDailyCheckIn && enoughVipLevel;
		}

		protected override void OnEnable()
		{
			base.OnEnable();

			timeRemain = Utils.GetNextDayTimeToFloat();

			UpdateRemainTime(timeRemain);
		}

		protected override void Update()
		{
			base.Update();

			// Once timeRemain drops below zero, the countdown stops until the next OnEnable.
			if (timeRemain > 0f)
			{
				UpdateRemainTime(timeRemain);
				
				timeRemain -= Time.deltaTime;

				if (timeRemain < 0f)
				{
					CheckIconNotify();
				}
			}
		}

		protected override void CheckIconNotify()
		{
			base.CheckIconNotify();

			var userData = Service.Get<UserData>();
			SecondVipConfig config = Service.Get<ConfigManager>().GetSecondVipConfig();

			bool maxDailyCheckIn = userData.GetVipCheckInCount() < Service.Get<ConfigManager>().GetConstantConfig().secondVipMaxDailyCheckIn;
			bool enoughVipLevel = userData.GetVipLevel() >= config.GetMinVipLevel() &&
				userData.GetVipLevel() <= config.GetMaxVipLevel();

			// The timer label shows only when the daily check-ins are used up and the VIP level is
			// within range.
			NGUITools.SetActive(lbTimeRemain.gameObject, !maxDailyCheckIn && enoughVipLevel);
		}

		void UpdateRemainTime(double secondRemain)
		{
			// Adding 60 s rounds the displayed minutes up: 30 s left shows 00:01, and 3599 s left
			// shows 01:00.
			TimeSpan span = TimeSpan.FromSeconds(secondRemain + 60);

			lbTimeRemain.text = span.Hours.ToString("00") + ":" + span.Minutes.ToString("00");
		}
	}
}
