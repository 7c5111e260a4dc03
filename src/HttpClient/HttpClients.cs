using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine;
using Http = System.Net.Http;

namespace HttpClient
{
    /// <summary>
    /// Synchronous form POST to the game's servers (remote config, coupon check). The request goes
    /// to the server named in the environment variable GAME_SERVER_URL (scheme, host and port
    /// replace those of the given address; the path is kept); without it nothing is sent. When
    /// nothing comes back the answer is {"resultCode":"-1"}, a result code the callers treat as a
    /// failure.
    /// </summary>
    public class HttpClients
    {
        const string Failed = "{\"resultCode\":\"-1\"}";

        public ResultResponse OpenPostUrl(string url, Dictionary<string, string> headers, Dictionary<string, string> form)
        {
            Uri target = ServerUri(url);
            if (target == null)
            {
                Debug.Log("HttpClients: GAME_SERVER_URL is not set, not sent: " + url);
                return new ResultResponse(Encoding.UTF8.GetBytes(Failed));
            }

            try
            {
                using (Http.HttpClient client = new Http.HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(10);
                    Http.HttpRequestMessage request = new Http.HttpRequestMessage(Http.HttpMethod.Post, target);
                    request.Content = new Http.FormUrlEncodedContent(form);
                    if (headers != null)
                    {
                        foreach (KeyValuePair<string, string> header in headers)
                        {
                            request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                        }
                    }
                    using (Http.HttpResponseMessage response = client.Send(request))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            Debug.Log("HttpClients: " + target + " answered " + (int)response.StatusCode);
                            return new ResultResponse(Encoding.UTF8.GetBytes(Failed));
                        }
                        MemoryStream body = new MemoryStream();
                        response.Content.ReadAsStream().CopyTo(body);
                        return new ResultResponse(body.ToArray());
                    }
                }
            }
            catch (Exception e) when (e is Http.HttpRequestException || e is OperationCanceledException)
            {
                Debug.Log("HttpClients: " + target + " failed: " + e.Message);
                return new ResultResponse(Encoding.UTF8.GetBytes(Failed));
            }
        }

        /// <summary>
        /// The given address on the server named in GAME_SERVER_URL (its scheme, host and port; the path is kept),
        /// or null when that is not set.
        /// </summary>
        public static Uri ServerUri(string url)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            if (string.IsNullOrEmpty(server))
            {
                return null;
            }
            Uri serverUri = new Uri(server);
            UriBuilder target = new UriBuilder(url);
            target.Scheme = serverUri.Scheme;
            target.Host = serverUri.Host;
            target.Port = serverUri.Port;
            return target.Uri;
        }

        /// <summary>
        /// A flat JSON object as strings: string values as they are, numbers and booleans as their
        /// JSON text, null as null.
        /// </summary>
        public Dictionary<string, string> JsonToDict(string json)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                foreach (JsonProperty property in doc.RootElement.EnumerateObject())
                {
                    JsonElement value = property.Value;
                    if (value.ValueKind == JsonValueKind.String)
                    {
                        dict[property.Name] = value.GetString();
                    }
                    else if (value.ValueKind == JsonValueKind.Null)
                    {
                        dict[property.Name] = null;
                    }
                    else
                    {
                        dict[property.Name] = value.GetRawText();
                    }
                }
            }
            return dict;
        }
    }
}
