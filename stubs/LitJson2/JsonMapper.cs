// Stand-in for LitJson2: hands JSON-to-object mapping on to the LitJson package.
namespace LitJson2
{
    public static class JsonMapper
    {
        public static T ToObject<T>(string json) => LitJson.JsonMapper.ToObject<T>(json);
    }
}
