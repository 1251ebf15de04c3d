using UnityEngine;

// The developer switches of the build (an asset ScriptableObjectController publishes): auto
// login, server choice, localization from the server, and a test team for the team editor.
// A release build forces the login and localization switches on and server choice off.
public class DevTools : MonoBehaviour
{
    public bool enableAutoLogin = true;
    public bool enableChooseServer;
    public bool enableLoadLocalizationFromServer = true;
    public bool autoApplyLocalize = true;
    public bool isOverrideTeam;
    /// <summary>The test team's hero ids and levels, one for each slot of the team editor.</summary>
    public int[] team = new int[0];
    public int[] level = new int[0];
}
