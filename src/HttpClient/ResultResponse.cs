using System.Text;

namespace HttpClient
{
    /// <summary>
    /// Answer of HttpClients.OpenPostUrl: the body as it came.
    /// </summary>
    public class ResultResponse
    {
        byte[] content;

        public ResultResponse(byte[] content)
        {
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
