// A loading-screen background: the texture's path.
public class LoadingScreenItemData
{
    public string texturePath { get; set; }
}
