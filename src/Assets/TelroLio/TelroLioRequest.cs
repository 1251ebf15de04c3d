using System;
using System.Collections;
using UnityEngine;

namespace Assets.TelroLio
{
    // A call to the TelroLio account service: act() fetches the url and hands the answer's text to
    // onSuccess, or the error to onFail.
    public abstract class TelroLioRequest
    {
        readonly Action<string> onSuccess;
        readonly Action<string> onFail;

        protected TelroLioRequest(Action<string> onSuccess, Action<string> onFail)
        {
            this.onSuccess = onSuccess;
            this.onFail = onFail;
        }

        protected abstract string Url();

        public void act()
        {
            RotCoroutiner.StartCoroutine(Fetch());
        }

        IEnumerator Fetch()
        {
            WWW www = new WWW(Url());
            yield return www;
            if (string.IsNullOrEmpty(www.error)) onSuccess(www.text);
            else onFail(www.error);
        }

        protected static string Query(params string[] pairs)
        {
            string query = string.Empty;
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                query += (i == 0 ? "?" : "&") + pairs[i] + "=" + Uri.EscapeDataString(pairs[i + 1] ?? string.Empty);
            }
            return query;
        }
    }
}
