/*
 * Cameras a HUD model can be shown through: the main scene camera, a bottom camera or a top
 * camera.
 */
namespace rot.battle.HUD
{
    public enum ModelCameraType
    {
        MainScene,
        BotCamera,
        TopCamera
    }
}
