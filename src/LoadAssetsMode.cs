/// <summary>
/// Where assets load from: Resources, a local bundle or a server bundle.
/// </summary>
public enum LoadAssetsMode
{
    RESOURCES,
    BUNDLE_LOCAL,
    BUNDLE_SERVER
}
