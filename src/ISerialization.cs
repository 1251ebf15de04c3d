/// <summary>
/// Defines a serialization specification that all serializers must implement
/// </summary>
public interface ISerialization
{
	///<summary>
	/// Deserializes the object of the provided bytes
	/// <summary>
	T Deserialize<T>(byte[] bytes);
	
	///<summary>
	/// Serializes the provided object
	/// <summary>
	void Serialize(object value, string paths);
    
    ///<summary>
	/// Serializes the provided object to string
	/// <summary>
    string Serialize(object value);
}
