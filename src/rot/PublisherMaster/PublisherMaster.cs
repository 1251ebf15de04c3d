namespace rot.PublisherMaster
{
    // The build's publisher, as the build config names it.
    public class PublisherMaster
    {
        public static readonly PublisherMaster Instance = new PublisherMaster();

        public PublisherEnum publisher
        {
            get { return ScriptableObjectData.buildConfigTool.publisherEnum; }
        }
    }
}
