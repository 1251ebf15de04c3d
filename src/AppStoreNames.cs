/*
 * Names the stores a build can sell through, each with a fixed integer value.
 */
using UnityEngine;

public enum AppStoreNames
{
    GooglePlay = 0,
	AppStore = 1,
	FacebookStore = 2
}
