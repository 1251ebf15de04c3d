/*
 * Scales the attached object to fit the screen's aspect ratio. Awake fills a table that maps four
 * preset aspect ratios to scale factors. Start then applies the scale of the nearest preset once,
 * so later screen resizes are not followed.
 */
using System.Collections.Generic;
using UnityEngine;
using rot.utils;

public class BackgroundAutoScale : MonoBehaviour
{   
    Dictionary<float, float> camSizes = new Dictionary<float, float>();
    public bool lockWidth = false;
    public bool lockHeight = false;

    void Awake()
    {
        // Keys are width divided by height: 4:3, 3:2, 16:9 and 16:10. Each value is the scale used
        // for that ratio.
        camSizes[1.3333334f] = 1f;
        camSizes[1.5f] = 1.125f;
        camSizes[1.7777778f] = 1.335f;
        camSizes[1.6f] = 1.2f;  
    }

    void Start()
    {   
        Scale();
    }

    private void Scale()
    {
        float currentAspect = (float)Screen.width / (float)Screen.height;

        // This sentinel is far above any ordinary aspect difference, so the first table entry
        // replaces it.
        float minDis = 777f;
        float newScale = 1f;

        foreach (KeyValuePair<float, float> item in camSizes)
        {
            // Nearest match wins. For example, a 1.7 screen is 0.078 from 1.7777778 and 0.1 from
            // 1.6, so it gets 1.335.
            float dis = Tools.Abs(currentAspect - item.Key);
            if (dis < minDis)
            {
                minDis = dis;
                newScale = item.Value;
            }
        }

        // A locked axis stays at 1, and z is always 1.
        transform.localScale = new Vector3(lockWidth ? 1 : newScale, lockHeight ? 1 : newScale, 1);
    }
}
