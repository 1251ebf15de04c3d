// Names the model asset (prefab) of a hero or a map.
public class ModelAssetData
{
    public string assetName;

    public ModelAssetData()
    {
    }

    public ModelAssetData(string assetName)
    {
        this.assetName = assetName;
    }
}
