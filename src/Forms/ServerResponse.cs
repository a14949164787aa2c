/*
 * Holds a server reply: a success flag that starts false, an error code and message, and a
 * ServerData payload. ServerData carries a server type and message, both starting as empty
 * strings, and binds them by name to the JSON keys ServerType and ServerMsg.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Elmetro.Di.Agent.Forms
{
    class ServerResponse
    {
        /// <summary>
        /// The error fields and Data stay null until set.
        /// </summary>
        private bool _success = false;        //결과값
        private string _errCd; //에러코드
        private string _errMsg;    //에러메시지
        private ServerData _data; //Data

        public bool Result { get { return _success; } set { _success = value; } }
        public string ErrorCode { get { return _errCd; } set { _errCd = value; } }
        public string ErrorMessage { get { return _errMsg; } set { _errMsg = value; } }
        public ServerData Data { get { return _data; } set { _data = value; } }

        public ServerResponse()
        {
        }
    }

    class ServerData
    {
        private string _serverType = ""; //server type
        private string _serverMsg = "";  //server msg

        [JsonProperty("ServerType")] public string ServerType { get { return _serverType; } set { _serverType = value; } }
        [JsonProperty("ServerMsg")] public string ServerMsg { get { return _serverMsg; } set { _serverMsg = value; } }
    }


}
