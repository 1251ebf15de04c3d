/*
 * Opens the mate member popup twice for one GameObject, first with three heroes and then with two.
 * It checks that only two named rows are found, and that the close button hides the popup. The
 * GameObject is destroyed in finally, whether or not an assertion fails.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The list of a team-buff mate group's heroes: a row for each, the spare rows of a larger group hidden.
[Collection("game")]
public class MateMemberTests
{
    [Fact]
    public void AMateGroupListsARowPerHeroAndHidesSpareRows()
    {
        SignalManager signals = Service.Get<SignalManager>();
        GameObject mate = new GameObject("mate");
        try
        {
            signals.showMateListMemberPopupSignal.Dispatch(mate, new[] { 1, 2, 3 });
            signals.showMateListMemberPopupSignal.Dispatch(mate, new[] { 2, 3 });
            MateListMemberPopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(MateListMemberPopup)).GetComponent<MateListMemberPopup>();
            // GetComponentsInChildren skips inactive objects by default, so the spare row left
            // over from the three-hero call is not returned.
            MateMemberView[] rows = popup.table.GetComponentsInChildren<MateMemberView>();
            Assert.Equal(new[] { "Archer", "Mage" }, rows.Select(r => r.name.text).ToArray());
            UICamera.Click(popup.btn_close);
            Assert.False(popup.gameObject.activeSelf);
        }
        finally
        {
            Object.Destroy(mate);
        }
    }
}
