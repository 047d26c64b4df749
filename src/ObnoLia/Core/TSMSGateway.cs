using System;
using Newtonsoft.Json;

namespace ObnoLia.Core
{
    class TSMSGateway
    {
        // Response Function
        public delegate void GatewayResponseHanlder(string key, int status, string response, object renderObject);

        /// <summary>
        /// Each template below is this base plus a method path; {n} placeholders are filled in
        /// order by the arguments given to urlSplitter. The environment variable SMS_GATEWAY_URL,
        /// where it is set, points it at another gateway.
        /// </summary>
        public static string sGatewayBaseUrl = Environment.GetEnvironmentVariable("SMS_GATEWAY_URL") ?? @"https://gateway.sms.example/gateway.asmx";
        public static string sLoginUrl = sGatewayBaseUrl + @"/Login" + @"?Username={0}&Password={1}";
        public static string sSendersUrl = sGatewayBaseUrl + @"/Read_User_Senders" + @"?Username={0}&Password={1}&findText=%&PageIndex=1&PageSize=500";
        public static string sSendMessageUrl = sGatewayBaseUrl + @"/Send_Message" + @"?Username={0}&Password={1}&Sender={2}&GroupIDs={3}&Mobiles={4}&MessageText={5}&Type=0&Rule=0";
        public static string sArchiveUrl = sGatewayBaseUrl + @"/Read_User_Archive" + @"?Username={0}&Password={1}&findText={2}&Year={3}&Month={4}&PageIndex={5}&PageSize={6}";

        /// <summary>
        /// this event calling on gateway response
        /// </summary>
        public event GatewayResponseHanlder OnGatewayResponse;

        /// <summary>
        /// Set true to use HTTP POST method
        /// </summary>
        public bool usePost { get; set; }

        // Constructor
        public TSMSGateway()
        {
            usePost = false; // use GET method as default
        }

        /// <summary>
        /// split url on first "?" character
        /// </summary>
        /// <param name="url"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private TUrlParts urlSplitter(string url, params string[] values)
        {
            TUrlParts parts = new TUrlParts();
            // Every template contains "?". A URL without one gives an index of -1, and Substring
            // then throws.
            int index = url.IndexOf("?");
            parts.Url = url.Substring(0, index);
            parts.Parameters = url.Substring(index + 1, url.Length - index - 1);

            if(values != null) {
                // The values are encoded in place, so the caller's array is changed. Spaces become
                // "+" and "&" becomes "%26", so the parameters cannot break the query string.
                for (int i = 0; i < values.Length; i++) values[i] = System.Net.WebUtility.UrlEncode(values[i]);
            }

            if (usePost) {
                // Only the query part is formatted for POST, so Url stays the bare method address,
                // e.g. ".../Login".
                if(values != null)
                    parts.Parameters = String.Format(parts.Parameters, values);
            } else {
                if (values != null) { 
                    // For GET the whole template is formatted, so Url carries the full query
                    // string; Parameters gets the same full URL and is not used by the GET
                    // callers.
                    parts.Url = String.Format(url, values);
                    parts.Parameters = String.Format(url, values);
                }
            }
            return parts;
        }

        /// <summary>
        /// this command send to BELNETEC gateway to login system with username and password
        /// </summary>
        /// <param name="username">BELNETEC username</param>
        /// <param name="password">BELNETEC password</param>
        public void Login(string username, string password)
        {
            var client = new THttpClient();
            client.OnRequestFinish += OnRequestFinish;

            // urlSplitter is called twice, each time building a new TUrlParts; the username and
            // password are encoded again on every call.
            if (usePost)
                client.Post("login", urlSplitter(sLoginUrl, username, password).Url, urlSplitter(sLoginUrl, username, password).Parameters);
            else
                client.Get("login", urlSplitter(sLoginUrl, username, password).Url);
        }

        /// <summary>
        /// this command send to read user senders request to BELNETEC gateway
        /// </summary>
        /// <param name="username">BELNETEC username</param>
        /// <param name="password">BELNETEC password</param>
        public void Read_User_Senders(string username, string password)
        {
            var client = new THttpClient();
            client.OnRequestFinish += OnRequestFinish;

            if (usePost)
                client.Post("senders", urlSplitter(sSendersUrl, username, password).Url, urlSplitter(sSendersUrl, username, password).Parameters);
            else
                client.Get("senders", urlSplitter(sSendersUrl, username, password).Url);
        }

        /// <summary>
        /// this command send to send a message to BELNETEC gateway
        /// </summary>
        /// <param name="username">BELNETEC username</param>
        /// <param name="password">BELNETEC password</param>
        /// <param name="sender">BELNETEC sender</param>
        /// <param name="mobiles">Recipients mobile numbers separated by comma</param>
        /// <param name="messageText">Message Text</param>
        public void Send_Message(string username, string password, string sender, string mobiles, string messageText)
        {
            var client = new THttpClient();
            client.OnRequestFinish += OnRequestFinish;

            // For POST both calls receive every value, because urlSplitter formats Parameters
            // even when only Url is read.
            if (usePost)
                client.Post("send", urlSplitter(sSendMessageUrl, username, password, sender, "", mobiles, messageText).Url, urlSplitter(sSendMessageUrl, username, password, sender, "", mobiles, messageText).Parameters);
            else
                client.Get("send", urlSplitter(sSendMessageUrl, username, password, sender, "", mobiles, messageText).Url);
        }

        /// <summary>
        /// this command send to read user archive data
        /// </summary>
        /// <param name="username">BELNETEC username</param>
        /// <param name="password">BELNETEC password</param>
        /// <param name="findText">find text</param>
        /// <param name="year">find year</param>
        /// <param name="month">find month</param>
        /// <param name="pageIndex">pagination position</param>
        /// <param name="pageSize">pagination range</param>
        public void Read_User_Archive(string username, string password, string findText, int year, int month, int pageIndex, int pageSize)
        {
            var client = new THttpClient();
            client.OnRequestFinish += OnRequestFinish;
            // The integers are turned into strings with ToString, which follows the current
            // culture.
            if(usePost)
                client.Post("archive", urlSplitter(sArchiveUrl, username, password, findText, year.ToString(), month.ToString(), pageIndex.ToString(), pageSize.ToString()).Url, urlSplitter(sArchiveUrl, username, password, findText, year.ToString(), month.ToString(), pageIndex.ToString(), pageSize.ToString()).Parameters);
            else
                client.Get("archive", urlSplitter(sArchiveUrl, username, password, findText, year.ToString(), month.ToString(), pageIndex.ToString(), pageSize.ToString()).Url);
        }

        /// <summary>
        /// this function recognize response and then fire response event for render the result
        /// </summary>
        /// <param name="key"></param>
        /// <param name="status"></param>
        /// <param name="response"></param>
        private void OnRequestFinish(string key, int status, string response)
        {
            // Only successful transport calls are parsed. Malformed JSON makes DeserializeObject
            // throw here, inside the async void caller, and that exception is not reported through
            // this event.
            if (status == 0)
            {
                // Its JSON response for MTCS Gateway commands
                dynamic jsonResult = JsonConvert.DeserializeObject(response);
                OnGatewayResponse?.Invoke(key, status, response, jsonResult);
            }
            else OnGatewayResponse?.Invoke(key, status, response, null);
        }
    }
}
