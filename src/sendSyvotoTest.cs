/*
 * Debug behaviour that checks the V key every frame and, on a press, dispatches a worship request
 * for the fortune leaderboard only.
 */
using UnityEngine;

using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

using rot;
using rot.main;
using strange.extensions.command.api;
using strange.extensions.command.impl;

using drataTo.Utils.Core;
using rot.main.telvodexager;
using Assets.Scripts.net.model.userdata;
using rot.net.model.send;

public class sendSyvotoTest : MonoBehaviour {

	void Update() {
		// GetKeyDown is true only on the frame the key goes down, so holding V sends a single
		// request.
		if (Input.GetKeyDown(KeyCode.V)) {
            Service.Get<SignalManager>().sendWorshipSignal.Dispatch(new SendWorshipData(new RankingLeaderboardType[] { RankingLeaderboardType.FORTUNE_LEADERBOARD }));
        }
    }
}
