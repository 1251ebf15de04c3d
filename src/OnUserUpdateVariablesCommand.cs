/*
 * Processes a server update of user variables. It marks the session as a new login, then scans the
 * changed variable names. A UserData variable is converted to JSON, mapped into a UserData object
 * with its main quest statuses sorted ascending by id, and dispatched as finished user data. An
 * AnalyticsInitData variable is copied field by field into a model that starts the analytics
 * service.
 */
using Sfs2X.Entities;
using System.Collections;
using rot.net;
using Sfs2X.Entities.Variables;
using Sfs2X.Entities.Data;
using rot.main.signals;
using rot.net.model;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.telvodexager;

public class OnUserUpdateVariablesCommand : Command
{
	[Inject]
	public User user { get; set; }

	[Inject]
	public ArrayList changedVars { get; set; }

	[Inject]
	public PopulateAchievementFromUserDataSignal populateAchievementFromUserDataSignal { get; set; }

	[Inject]
	public rot.main.telvodexager.WaitResponseManager WaitResponseManager { get; set; }

	[Inject]
	public FinishGetUserDataSignal finishGetUserDataSignal {get;set;}

	[Inject]
	public InitAnalyticsServiceSignal initAnalyticsServiceSignal {get;set;}

	public OnUserUpdateVariablesCommand()
	{
	}

	public override void Execute()
	{
		Service.Get<GameStaticData>().isNewLogin = true;
		for(int i = 0; i< changedVars.Count; i ++)
		{
			// Each entry must be a string; any other element makes this cast throw.
			string varName = (string)changedVars[i];
			// UserData is matched by its namespace-qualified type name, while AnalyticsInitData
			// below uses its short name. The lookups in the extract methods use the same forms, so
			// each check and its lookup must stay in step.
			if (varName.Equals(typeof(UserData).ToString()))
			{
				ExtractUserData();
			}
			if (varName.Equals(typeof(AnalyticsInitData).Name.ToString()))
			{
				ExtractAnalyticsData();
			}
		}
	}

	private void ExtractAnalyticsData()
	{
		UserVariable uservar = user.GetVariable(typeof(AnalyticsInitData).Name.ToString());
		ISFSObject obj = uservar.GetSFSObjectValue();
		GameLog.NetworkPacketLog("analytics data: ", obj);
		AnalyticsInitData m = new AnalyticsInitData();
		m.gaTrackingId = obj.GetUtfString("gaTrackingId");
		m.uaTrackingId = obj.GetUtfString("uaTrackingId");
		m.groupName = obj.GetUtfString("groupName");
		initAnalyticsServiceSignal.Dispatch(m);
	}

	private void ExtractUserData()
	{
		UserVariable uservar = user.GetVariable(typeof(UserData).ToString());
		ISFSObject obj = uservar.GetSFSObjectValue();
    rot.net.UserData userData = LitJson.JsonMapper.ToObject<rot.net.UserData>(obj.ToJson());
    userData.mainQuestData.sortQuestStatusesAscById();

		DLog.Log ("received user data from the server!!!!!!!!!!!!!!!!!!!!!!!!!!!");
		Service.Get<rot.main.telvodexager.SignalManager>().showSignInPopupSignal.Dispatch(new ShowSignInPoupParamter (false));
		finishGetUserDataSignal.Dispatch(userData);
	}
}
