// The six scenario regions in world-map order. (Its own folder: MSBuild takes Maptype.cs and MapType.cs for one file.)
public enum Maptype
{
    SILENTFOREST,
    QUIETSWAMP,
    WINDYCAVE,
    LIGHTRUINS,
    DARKRUINS,
    BLAZINGCAVE
}
