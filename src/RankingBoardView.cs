// The list of a ranking board: the players of the picked tab, in rank order, in the rows of its wrap content.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class RankingBoardView : MonoBehaviour
{
	public SimpleWrapContent wrapContent;

	public void Show(RankingTabType tab)
	{
		NGUITools.SetActive(gameObject, true);
		wrapContent.Setup(new List<WrapContentData>(Service.Get<RankingCacheData>().GetBoard(tab).items));
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
