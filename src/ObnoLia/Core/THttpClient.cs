using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObnoLia.Core
{
    /// <summary>
    /// This client using .Net HttpClient from System.NET.HTTP.
    /// also it's Task base class that method call "async" and "await"
    /// </summary>
    class THttpClient
    {
        // Http request handler
        public delegate void HttpRequestCompleteHandler(string key, int status, string response);

        /// <summary>
        //  this event get response from client
        /// </summary>
        public event HttpRequestCompleteHandler OnRequestFinish;

        /// <summary>
        /// Runs as async void, so the caller cannot await it; every result, success or failure,
        /// arrives only through OnRequestFinish, and never before the caller has returned.
        /// </summary>
        public async void Get(string key, string url)
        {
            await Task.Yield();
            try
            {
                // A fresh HttpClient is made per request and is never disposed.
                var client = new HttpClient();
                var response = await client.GetStringAsync(url);
                OnRequestFinish?.Invoke(key, 0, response);
            }
            catch (Exception ex)
            {
                // Status 1 marks any failure, and the response argument then carries the exception
                // message instead of a body.
                OnRequestFinish?.Invoke(key, 1, ex.Message);
            }
        }

        public async void Post(string key, string url, string data)
        {
            var client = new HttpClient();
            try
            {
                // The body is plain StringContent, so it is sent as text/plain rather than
                // form-encoded.
                var response = await client.PostAsync(url, new StringContent(data));
                // A non-2xx reply throws here and is reported as status 1, unlike Get, where
                // GetStringAsync does the same check internally.
                response.EnsureSuccessStatusCode();
                var result = await response.Content.ReadAsStringAsync();
                OnRequestFinish?.Invoke(key, 0, result);
            }
            catch (Exception ex)
            {
                OnRequestFinish?.Invoke(key, 1, ex.Message);
            }
        }
    }
}
