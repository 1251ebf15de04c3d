/*
 * Serves as a base tab container that runs a virtual Show one frame after each enable, if the
 * object is still active in the hierarchy. Only the first run moves the table to the anchor's
 * position; later enables leave it where it is.
 */
using rot.config;
using rot.main.shopsignals;
using strange.extensions.mediation.impl;
using UnityEngine;
using System.Collections;
using rot.main.telvodexager;
using rot.main.signals;

namespace rot.main.view
{
    public class NewShopTabContainer : View
    {
        public UITable container;

        public Transform anchor;

        protected bool isInited;

        protected override void Awake()
        {
            base.Awake();
            isInited = false;
        }

        void OnEnable()
        {
            StartCoroutine(Delay());
        }

        IEnumerator Delay()
        {
            // Waiting a frame lets activation finish before the position and active state are
            // checked.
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

        public virtual void Show()
        {
        }
    }
}
