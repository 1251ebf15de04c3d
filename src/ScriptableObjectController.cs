/*
 * Holds the project's ScriptableObject assets assigned in the inspector and publishes them through
 * the static ScriptableObjectData fields when it wakes. The object persists across scene loads. In
 * non-debug builds it first overrides several dev, tutorial and log settings on those assets.
 * Later readers of ScriptableObjectData therefore see the release values.
 */
using UnityEngine;
using rot.main.story;
using utils.hudtext;
using rot.main.sort;

public class ScriptableObjectController : MonoBehaviour {
    public DevTools devTools;
    public GameLogTools gameLogTools;
    public SoundCondig soundCondig;
    public AIEditorTools AiEditorTools;
    public TextColorTools textColorTools;
    public TutorialConfig tutorialConfig;
    public GameStoryConfig gameStoryConfig;
    public HPDisplayConfig hpDisplayConfig;
    public NotificationDevTool notificationDevTool;
    public HUDConfig hudConfig;
    public BuildConfigTool buildConfigTool;
    public SpriteMapTools spriteMapTools;
    public InventorySortingTools inventorySortingTools;

    void Awake()
    {
        // Kept alive across scene changes so the published references stay backed by a live
        // object.
        DontDestroyOnLoad(gameObject);
        Init();
    }

    private void Init() {
        // Applied before the assignments below, so the release overrides are already in place when
        // the assets are published.
        if (!Utils.IsDebugBuild()) {
            gameLogTools.enable = false;
            tutorialConfig.enableCheat = false;
            devTools.enableLoadLocalizationFromServer = true;
            devTools.autoApplyLocalize = true;
            devTools.enableAutoLogin = true;
            devTools.enableChooseServer = false;
            gameLogTools.networkPacket = false;
        }

        // Each asset is reachable through ScriptableObjectData only after this Awake has run.
        ScriptableObjectData.soundConfig = soundCondig;
        ScriptableObjectData.gameLogTools = gameLogTools;
        ScriptableObjectData.devTools = devTools;
        ScriptableObjectData.aiEditorTools = AiEditorTools;
        ScriptableObjectData.textColorTools = textColorTools;
        ScriptableObjectData.tutorialConfig = tutorialConfig;
        ScriptableObjectData.gameStoryConfig = gameStoryConfig;
        ScriptableObjectData.hpDisplayConfig = hpDisplayConfig;
        ScriptableObjectData.notificationDevTool = notificationDevTool;
        ScriptableObjectData.hudConfig = hudConfig;
        ScriptableObjectData.buildConfigTool = buildConfigTool;
        ScriptableObjectData.spriteMapTools = spriteMapTools;
        ScriptableObjectData.inventorySortingTools = inventorySortingTools;
    }
}
