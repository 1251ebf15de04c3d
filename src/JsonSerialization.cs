// ISerialization in JSON, through LitJson.
using System.IO;
using System.Text;
using LitJson;

/// <summary>
/// Reads and writes game data as JSON text through LitJson's JsonMapper.
/// </summary>
public class JsonSerialization : ISerialization
{
	public T Deserialize<T>(byte[] bytes)
	{
		// The bytes are decoded as UTF-8 text before LitJson maps them onto T.
		return JsonMapper.ToObject<T>(Encoding.UTF8.GetString(bytes));
	}

	public void Serialize(object value, string paths)
	{
		// Overwrites any file at the path with the text the string overload returns.
		File.WriteAllText(paths, Serialize(value));
	}

	public string Serialize(object value)
	{
		return JsonMapper.ToJson(value);
	}
}
