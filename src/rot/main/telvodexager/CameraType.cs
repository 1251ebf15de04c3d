namespace rot.main.telvodexager
{
    // The camera distance the player picked; CameraConfig stores NEAR as the saved flag true, so
    // NORMAL is 0 and NEAR is 1.
    public enum CameraType
    {
        NORMAL = 0,
        NEAR = 1
    }
}
