/*
 * Handles a dropped server connection by disabling HotTimeManager and stopping auto-repeat, then
 * choosing a response from the error text. An error containing "manual" only reads the selected
 * server. An "idle" drop in the main scene offers a countdown popup to reconnect or give up. Any
 * other error shows an error popup, stops tutorials and saves the popup parameter; its OK button
 * resumes game time, leaves any battle and opens the sign-in loading screen.
 */
using System;
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.command;
using Sfs2X.Entities;
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.telvodexager;

public class OnConnectionLostCommand : Command
{
	[Inject]
	public string error { get; set; }

	[Inject]
	public rot.net.ROTConnector Connector { get; set; }

	private const string BAN = "ban";
	private const string KICK = "kick";
	private const string IDLE = "idle";
	/// <summary>
	/// Static and reassigned on every Execute, so it always holds the most recent instance's OK
	/// action.
	/// </summary>
	static EventDelegate.Callback onClick;

	public OnConnectionLostCommand() { }

	public override void Execute()
	{
		Service.Get<HotTimeManager>().Enable = false;
		Service.Get<rot.main.telvodexager.SignalManager>().stopAutoRepeatSignal.Dispatch();

		DLog.Log("connection lost, error: " + error);
		onClick = (() => {
			Service.Get<rot.main.telvodexager.SignalManager>().pauseGameTimeSignal.Dispatch(false); //resume game time

			// The battle-exit signal is sent only when an EntityWorld service is present, and
			// before the sign-in loading screen opens.
			if (Service.Get<EntityWorld> () != null) {
				Service.Get<rot.main.telvodexager.SignalManager>().exitBattleSceneSignal.Dispatch();
			}

			dispatchOpenLoadingScreenSignal();
		});
		// Checked first and by substring, so an error such as "manual idle" never reaches the idle
		// branch.
		if (error.Contains("manual"))
		{
			rot.net.SocketData targetServer = Service.Get<LoginTelvoDexager>().GetCurrentSelectServer();
		}else if(error.Equals(IDLE) && isBeingInReconnectableScene())
		{
			promptForReconnect();
		}
		else
		{
			EventDelegate onClickRetry = new EventDelegate(onClick);
			// Exact matches map ban, kick and idle to their own texts; idle arrives here only
			// outside the main scene.
			string content = GetError();
			ErrorPopupParameter errorPopupParameter = new ErrorPopupParameter(content, LocalizationText.OK_UPCASE, onClickRetry, ErrorPopupPriority.CONNECTION_LOST);
			Service.Get<rot.main.telvodexager.SignalManager>().showErrorPopupSignal.Dispatch(errorPopupParameter);
			Service.Get<TutorialManager>().ForceStopTutorial();
			Service.Get<rot.main.telvodexager.SignalManager>().saveConnectionLostParameterSignal.Dispatch(errorPopupParameter);
		}
	}

	private static void dispatchOpenLoadingScreenSignal()
	{
	    Service.Get<rot.main.telvodexager.SignalManager>().openLoadingScreenSignal.Dispatch("SigninScreen");
	}

	private bool isBeingInReconnectableScene()
	{
	    // SceneType.MAIN is the only scene where an idle drop offers reconnection.
	    var allowedScenes = new List<SceneType>() {SceneType.MAIN };

	    if(allowedScenes.Contains(Service.Get<GameStaticData>().currentScene))
	    {
	        return true;
	    }

	    return false;
	}

	private void promptForReconnect()
	{
	    // Confirm reconnects as the current UserData user; cancel refuses the reconnect and goes
	    // to the sign-in loading screen.
	    EventDelegate reconnect = new EventDelegate(() => 
	    {
	        Connector.reconnect(Service.Get<UserData>().userId);
	    });

	    EventDelegate onCancel = new EventDelegate(() => 
	    {
	        Connector.refuseReconnect();
	        dispatchOpenLoadingScreenSignal();
	    });

	    string message = LocalizationText.RECONNECT_PROMPT;
	    int duration = getCountDownDurationFromConfig();

	    CountdownConfirmParameter countdownConfirmParameter = new CountdownConfirmParameter(
	        message, 
	        duration, 
	        onCancel, 
	        reconnect);

	    Service.Get<rot.main.telvodexager.SignalManager>().showCountdownConfirmPopupSignal.Dispatch(countdownConfirmParameter);
	    Service.Get<TutorialManager>().ForceStopTutorial();
	}

	private static int getCountDownDurationFromConfig()
	{
	    int countDownDuration = 0;

	    try
	    {
	        // Any exception from the config lookup is logged and leaves the duration at 0.
	        countDownDuration = Service.Get<ConfigManager>().GetConstantConfig().reconnectUsersAvailableTimePeriodInSeconds;
	    }
	    catch(Exception e)
	    {
	        DLog.Log(e);
	    }

	    return countDownDuration;
	}

	private string GetError()
	{
		switch (error)
		{
			case BAN:
				return LocalizationText.CONNECTION_LOST_BAN;
			case KICK:
				return LocalizationText.CONNECTION_LOST_KICK;
			case IDLE:
				return LocalizationText.CONNECTION_LOST_IDLE;
			default:
				return LocalizationText.CONNECTION_LOST;
		}
	}
}
