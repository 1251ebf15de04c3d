/*
 * Waits one frame after each enable and then checks that the object is still active. On the first
 * run it moves the container to the anchor, then it calls Show; isInited keeps later enables from
 * repositioning the container.
 */
using System.Collections;
using UnityEngine;

namespace rot.main.view
{
public class GoldShopTabContainer : MonoBehaviour
{
    public UITable container;
    public Transform anchor;

    private GoldShopCardView[] itemViews;
    private bool isInited;

    private void Awake()
    {
        isInited = false;
    }

    void OnEnable()
    {
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        yield return null;

        if (gameObject.activeInHierarchy)
        {
            if (!isInited)
            {
                container.transform.position = anchor.position;
            }
            isInited = true;

            Show();
        }
    }

    public void Show()
    {
    }
}
}
