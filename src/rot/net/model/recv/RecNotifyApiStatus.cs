using Sfs2X.Entities.Data;

namespace rot.net.model.recv
{
    // The status the server sends when a request failed: which command and why.
    public class RecNotifyApiStatus
    {
        public string cmd;
        public StatusCode statusCode;

        public RecNotifyApiStatus()
        {
        }

        /// <summary>Reads "cmd" and "statusCode" (the code by its number).</summary>
        public RecNotifyApiStatus(ISFSObject obj)
        {
            cmd = obj.GetUtfString("cmd");
            statusCode = (StatusCode)obj.GetInt("statusCode");
        }

        public override string ToString()
        {
            return cmd + ": " + statusCode;
        }
    }
}
