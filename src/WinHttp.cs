using System;
using System.IO;
using System.Net;
using System.Text;

namespace EditLorlarix
{
    /// <summary>
    /// DownLoadHelp's HTTP client (the project's helper that Windows' WinHttpRequest ran), done here
    /// over HttpWebRequest: one request at a time, whose body comes back decoded as a string.
    /// </summary>
    class WinHttp
    {
        private HttpWebRequest request;
        private string responseBody;

        /// <summary>The charset the response body is decoded with.</summary>
        public string CharsetCodeName = "UTF-8";

        public void Open(string method, string url, bool async)
        {
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            responseBody = null;
        }

        public void SetRequestHeader(string name, string value)
        {
            switch (name.ToLower())
            {
                case "accept": request.Accept = value; break;
                case "user-agent": request.UserAgent = value; break;
                case "host": request.Host = value; break;
                case "connection": request.KeepAlive = value.ToLower() == "keep-alive"; break;
                case "accept-encoding": request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate; break;
                default: request.Headers[name] = value; break;
            }
        }

        /// <summary>Resolve, connect, send and receive timeouts in milliseconds.</summary>
        public void SetTimeouts(int resolveTimeout, int connectTimeout, int sendTimeout, int receiveTimeout)
        {
            request.Timeout = resolveTimeout + connectTimeout + sendTimeout;
            request.ReadWriteTimeout = receiveTimeout;
        }

        /// <summary>Sends the request and reads the whole response; throws WebException as HttpWebRequest does.</summary>
        public void Send(string postData)
        {
            if (postData != null)
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    writer.Write(postData);
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(CharsetCodeName)))
                responseBody = reader.ReadToEnd();
        }

        /// <summary>Send is synchronous: succeeded tells whether a response came.</summary>
        public void WaitForResponse(int seconds, out bool succeeded)
        {
            succeeded = responseBody != null;
        }

        public string ResponseBody
        {
            get { return responseBody; }
        }

        public void ClearPostData()
        {
            request = null;
        }
    }
}
