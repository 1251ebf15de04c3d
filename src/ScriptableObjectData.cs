/*
 * Static holder for shared references to tool and config objects: logging, sound, dev, AI editor,
 * text colour, tutorial, story, HP display, notification, build, HUD, sprite map and inventory
 * sorting. Nothing here assigns the fields, so each one reads null until a caller sets it.
 */
#region

using rot;
using rot.main.sort;
using utils.hudtext;

#endregion

public static class ScriptableObjectData
{
    public static GameLogTools gameLogTools;
    public static SoundCondig soundConfig;
    public static DevTools devTools;
    public static AIEditorTools aiEditorTools;
    public static TextColorTools textColorTools;
    public static TutorialConfig tutorialConfig;
    public static rot.main.story.GameStoryConfig gameStoryConfig;
    public static HPDisplayConfig hpDisplayConfig;
    public static NotificationDevTool notificationDevTool;
    public static BuildConfigTool buildConfigTool;
    public static HUDConfig hudConfig;
    public static SpriteMapTools spriteMapTools;
    public static InventorySortingTools inventorySortingTools;
}
