/*
 * Maps asset bundle names to their version, size and file name as loaded into the info table; each
 * lookup falls back to a default when the bundle is not listed: version 0, size 0, or the name
 * "Assets".
 */
using System.Collections.Generic;

public class AssetsVersionConfig: IConfig
{
	public Dictionary<string, AssetInfo> info = new Dictionary<string, AssetInfo>();

	public AssetsVersionConfig()
	{
	}

	public int GetVersion(string bundleName)
	{
		int version = 0;
		if (info.ContainsKey(bundleName))
		{
			version = info[bundleName].version;
		}
		return version;
	}
	
	public int GetSize(string bundleName)
	{
		int size = 0;
		if (info.ContainsKey(bundleName))
		{
			size = info[bundleName].size;
		}
		return size;
	}

	public string GetFileName(string bundleName)
	{
		string name = "Assets";
		if (info.ContainsKey(bundleName))
		{
			name = info[bundleName].name;
		}
		return name;
	}
	
	public void MapValue()
	{
		//Nothing.
	}
}

public class AssetInfo
{
	public string bundleName;
	public int version;
	public int size;
	public string name;
}
