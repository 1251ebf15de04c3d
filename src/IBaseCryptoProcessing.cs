/// <summary>
/// this is the common interface of other crypto processing algorithms
/// </summary>
public interface IBaseCryptoProcessing
{
	/// <summary>
	/// the main processing function of this algorithms
	/// </summary>
	byte[] processData(byte[] dataBeProcessed);
}
