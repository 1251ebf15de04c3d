// A main-screen theme and its full background texture.
public class ThemeInfo
{
    public int id { get; set; }
    public string textureFull { get; set; }
}
