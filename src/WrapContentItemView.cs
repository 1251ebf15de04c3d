// A row of a SimpleWrapContent: shows the entry at its index of the list.
using strange.extensions.mediation.impl;

public class WrapContentItemView : View
{
	// The row's place in the list it shows.
	public int index;

	public void Show(WrapContentData data, int index)
	{
		this.index = index;
		OnShow(data);
	}

	protected virtual void OnShow(WrapContentData data)
	{
	}
}
