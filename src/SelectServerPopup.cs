/*
 * Lists the available servers. Show fetches the server list and, if there are more servers than
 * ServerView children, adds prefab copies to the table. It then collects the views again, shows
 * one per server, hides the rest and repositions the table. UpdateServerLst rebuilds only while
 * the popup is active and only when the list has outgrown the views. Closing by button or Android
 * back also signals the start-game container to show.
 */
using System.Collections.Generic;

using UnityEngine;

using drataTo.Utils.Core;

using rot.main.telvodexager;
using rot.net;

public class SelectServerPopup : BasePopup
{
    private const float DELAY_UPDATE_SERVER = 10f;

    public UITable table;
    public GameObject btn_close;
    private ServerView[] serverViews;
    private float time;

    protected override void Awake()
    {
        base.Awake();
        serverViews = table.gameObject.GetComponentsInChildren<ServerView>(true);
        UIEventListener.Get(btn_close).onClick += Close;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        ShowServerList();
    }

    public void Hide(GameObject o)
    {
        Hide();
    }

    private void ShowServerList()
    {
        List<SocketData> serverList = Service.Get<LoginTelvoDexager>().GetServerList();

        // The pool only grows; surplus views from a longer earlier list are hidden below rather
        // than destroyed.
        if (serverList.Count > serverViews.Length)
        {
            GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/ServerView");
            // Adds exactly the shortfall, e.g. 5 servers and 3 views add 2 copies.
            for (int i = 0; i < serverList.Count - serverViews.Length; i++)
            {
                NGUITools.AddChild(table.gameObject, prefab);
            }
        }

        // Collected again after adding children so the new copies are included, and so the count
        // matches the server list from here on.
        serverViews = table.GetComponentsInChildren<ServerView>(true);
        for (int i = 0; i < serverViews.Length; i++)
        {
            ServerView serverView = serverViews[i];
            if (i < serverList.Count)
            {
                serverView.transform.localPosition = new Vector3(serverView.transform.localPosition.x, -i, serverView.transform.localPosition.z);
                serverView.Show(serverList[i]);
            }
            else
                serverView.Hide();
        }
        table.Reposition();
    }

    /// <summary>
    /// Update server list
    /// </summary>
    public void UpdateServerLst()
    {
        if (NGUITools.GetActive(gameObject))
        {
            List<SocketData> serverList = Service.Get<LoginTelvoDexager>().GetServerList();

            if (serverList.Count > serverViews.Length)
            {
                ShowServerList();
            }
        }
    }

    void Update()
    {
    }

    private void Close(GameObject o)
    {
        Hide();
        Service.Get<SignalManager>().showStartGameContainerSignal.Dispatch();
    }

    protected override bool AutoInitAtlas()
    {
        return false;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    protected override void OnAndroidBack()
    {
        Close(null);
    }
}
