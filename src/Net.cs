/*
 * Sends an HTTP request described by a RequestState, posting sendBytes when present, and fills
 * that same object from the asynchronous reply. Send stores the state on the Net instance, and
 * RespCallback reads it back to record status, headers, body bytes and UTF-8 text, or the error
 * and timeout flag, then sets finish for callers that poll it. A second Send on the same instance
 * replaces the state the callback will read.
 */
using System;
using System.Net;
using System.Collections.Generic;

using System.IO;

namespace BuildAndRun.wp8
{
    public class RequestState
    {
        // This class stores the request state of the request.
        public const int BUFFER_SIZE = 1024; //bytes
        public byte[] BufferRead;
        public Stream streamResponse;
        public MemoryStream requestStream;
        public HttpWebRequest request;
        public HttpWebResponse response;
        public string contentType;
        /// <summary>
        /// Stays 200 when no response object arrives, so check error and timeout as well.
        /// </summary>
        public int status = 200;
        public bool timeout;
        public Dictionary<string, string> headers;
        public string text;
        public byte[] bytes;
        public string error;
        public byte[] sendBytes;
        public bool finish;

        public RequestState()
        {
            BufferRead = new byte[BUFFER_SIZE];
            // Receives the response body in RespCallback.
            requestStream = new MemoryStream();
            streamResponse = null;
            request = null;
            response = null;
            headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }
    }

    public class Net
    {
        public RequestState requestState;

        public static void SetRequestHeaders(ref HttpWebRequest request, Dictionary<string,string> headers)
        {
            //Set Request Headers.
            foreach (KeyValuePair<string,string> header in headers)
            {
                // Null or empty values are sent as "0" instead of an empty header.
                if(!string.IsNullOrEmpty(header.Value))
                    request.Headers[header.Key] = header.Value;
                else
                    request.Headers[header.Key] = "0";
            }
        }
        public static void GetResponseHeaders(WebHeaderCollection webHeaders, ref Dictionary<string,string> headers)
        {
            //Get Response Headers.
            string[] keys = webHeaders.AllKeys;
            // Dictionary.Add throws on a key already present, so headers must not already hold
            // these names.
            foreach(string key in keys)
                headers.Add(key, webHeaders[key]);
        }

        public void Send(int timeout_ms, ref RequestState requestState)
        {            
            this.requestState = requestState;
            HttpWebRequest request = requestState.request;
            request.Timeout = timeout_ms;
            // Any non-null sendBytes, even an empty array, makes a POST whose body is written
            // synchronously before the response is awaited.
            if (requestState.sendBytes != null)
            {
                request.Method = "POST";
                request.ContentType = requestState.contentType;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(requestState.sendBytes, 0, requestState.sendBytes.Length);
            }
            request.BeginGetResponse(RespCallback, null);
        }

        private void RespCallback(IAsyncResult asyncResult)
        {
            RequestState state = requestState;
            try
            {
                state.response = (HttpWebResponse)state.request.EndGetResponse(asyncResult);
            }
            catch (WebException e)
            {
                state.error = e.Message;
                // For HTTP error codes e.Response carries the server reply, so status and body
                // below are still filled; otherwise it is null.
                state.timeout = e.Status == WebExceptionStatus.Timeout;
                state.response = (HttpWebResponse)e.Response;
            }
            if (state.response != null)
            {
                state.status = (int)state.response.StatusCode;
                GetResponseHeaders(state.response.Headers, ref state.headers);
                state.streamResponse = state.response.GetResponseStream();
                state.streamResponse.CopyTo(state.requestStream);
                state.bytes = state.requestStream.ToArray();
                state.text = System.Text.Encoding.UTF8.GetString(state.bytes);
            }
            // Exceptions other than WebException escape before this line, leaving finish false.
            state.finish = true;
        }
    }
}
