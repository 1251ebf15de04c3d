// The six scenario regions in world-map order.
public enum Maptype
{
    SILENTFOREST,
    QUIETSWAMP,
    WINDYCAVE,
    LIGHTRUINS,
    DARKRUINS,
    BLAZINGCAVE
}
