// The publisher this build is for, as its build config says.
namespace rot.PublisherMaster
{
	public class PublisherMaster
	{
		public static readonly PublisherMaster Instance = new PublisherMaster();

		public PublisherEnum publisher
		{
			get { return ScriptableObjectData.buildConfigTool.publisherEnum; }
		}
	}
}
