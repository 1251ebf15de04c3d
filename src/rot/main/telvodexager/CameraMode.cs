namespace rot.main.telvodexager
{
    // Whether the battle camera follows the auto-play preset or the manual-play one.
    public enum CameraMode
    {
        AUTO,
        MANUAL
    }
}
