/*
 * Feeds two UPDATE_QUEST_METRIC replies into an empty MainQuestData and checks how the statuses
 * and the completed list are merged. Status builds one unclaimed status entry. The test swaps in
 * fresh quest data and reads the result. It restores the old data before asserting, so a failed
 * assert cannot leave the shared user changed.
 */
using drataTo.Utils.Core;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Main quests: the status updates the server sends.
[Collection("game")]
public class QuestTests
{
    readonly GameServer server;

    public QuestTests(GameFixture game)
    {
        server = game.server;
    }

    static SFSObject Status(int id, int progress, bool completed)
    {
        SFSObject o = new SFSObject();
        o.PutInt("id", id);
        o.PutInt("progress", progress);
        o.PutBool("completed", completed);
        o.PutBool("claimed", false);
        return o;
    }

    [Fact]
    public void AQuestUpdateReplacesEachStatusAndAddsNewlyCompletedQuestsOnce()
    {
        UserData user = Service.Get<UserData>();
        MainQuestData before = user.mainQuestData;
        user.mainQuestData = new MainQuestData();
        SFSArray list = new SFSArray();
        // First reply: quest 9 completed at progress 5, and quest 3 open at progress 1. The order
        // is 9, then 3.
        list.AddSFSObject(Status(9, 5, true));
        list.AddSFSObject(Status(3, 1, false));
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("questStatuses", list);
        server.Respond("UPDATE_QUEST_METRIC", reply);
        SFSArray again = new SFSArray();
        // Second reply: quest 9 again, still completed, now at progress 6.
        again.AddSFSObject(Status(9, 6, true));
        SFSObject second = new SFSObject();
        second.PutSFSArray("questStatuses", again);
        server.Respond("UPDATE_QUEST_METRIC", second);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        MainQuestData quests = user.mainQuestData;
        user.mainQuestData = before;
        // Quest 9 arrives completed twice but is listed once. After the second reply the order is
        // 3, then 9, with quest 9 now at progress 6, so the replaced status goes to the end.
        Assert.Equal(new int[] { 9 }, quests.completedQuests);
        Assert.Equal(2, quests.questsStatuses.Length);
        Assert.Equal(3, quests.questsStatuses[0].id);
        Assert.Equal(6, quests.questsStatuses[1].progress);
    }
}
