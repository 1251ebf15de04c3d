/*
 * A MonoBehaviour whose Start and Update bodies are empty, so it adds no behaviour.
 */
using UnityEngine;

public class ShowReleaseNewHeroExchangePopupCmd : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
