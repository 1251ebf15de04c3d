// The web page shown over a popup, inset from the screen's edges. No web view renders here, so a page counts as loaded when it opens.
using System;
using UnityEngine;

public class WebPopup
{
	readonly GameObject owner;
	readonly UniWebViewEdgeInsets insets;
	readonly Action onPreload;
	readonly Action onLoaded;

	public string url;

	// onHide: what the web view's own close button would do; this one has none.
	public WebPopup(GameObject owner, UniWebViewEdgeInsets insets, Action onPreload, Action onLoaded, Action onHide)
	{
		this.owner = owner;
		this.insets = insets;
		this.onPreload = onPreload;
		this.onLoaded = onLoaded;
	}

	public void Open(string url)
	{
		this.url = url;
		onPreload();
		onLoaded();
	}

	public void Close()
	{
		url = null;
	}
}
