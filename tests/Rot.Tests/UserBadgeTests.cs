/*
 * Builds a UserInfoView on an inactive object, fills in its two labels, then activates it under
 * MainBoostrap and runs a frame. The test then checks that the labels show the user's name and
 * "EXP: " followed by the exp.
 */
using System;
using drataTo.Utils.Core;
using rot.main.view;
using UnityEngine;
using Xunit;

// The compact user badge fills itself from the user data when it registers.
[Collection("game")]
public class UserBadgeTests : IDisposable
{
    readonly GameObject badge = new GameObject("UserInfo");

    public void Dispose()
    {
        UnityEngine.Object.Destroy(badge);
    }

    [Fact]
    public void TheBadgeShowsTheNameAndTheExpOnRegistering()
    {
        // Kept inactive while the view and labels are attached, so activation happens only once
        // both labels are set.
        badge.SetActive(false);
        badge.transform.parent = GameObject.Find("MainBoostrap").transform;
        UserInfoView view = badge.AddComponent<UserInfoView>();
        view.nameLb = badge.AddComponent<UILabel>();
        view.levelLb = new GameObject("level").AddComponent<UILabel>();
        badge.SetActive(true);
        // One frame lets the view fill its labels after activation.
        EngineLoop.RunFrame();
        Assert.Equal(Service.Get<UserData>().name, view.nameLb.text);
        Assert.Equal("EXP: " + Service.Get<UserData>().exp, view.levelLb.text);
    }
}
