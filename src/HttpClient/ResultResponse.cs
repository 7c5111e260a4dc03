using System.Text;

namespace HttpClient
{
    /// <summary>
    /// Answer of HttpClients.OpenPostUrl: the HTTP status and the body as it came.
    /// </summary>
    public class ResultResponse
    {
        public int StatusCode;
        byte[] content;

        public ResultResponse(int statusCode, byte[] content)
        {
            StatusCode = statusCode;
            this.content = content;
        }

        /// <summary>
        /// The body as text in the named encoding, e.g. "utf-8".
        /// </summary>
        public string GetContent(string encoding)
        {
            return Encoding.GetEncoding(encoding).GetString(content);
        }
    }
}
