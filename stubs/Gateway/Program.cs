// Stand-in for the SMS gateway web service (gateway.asmx): a small working replacement that answers
// the add-in's GET requests, and POST requests whose body is the query, on 127.0.0.1, with the
// accounts of accounts.json beside it. Its state (balances, archive) lives while it runs.
// Usage: Gateway.exe PORT
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    public class SmsGateway
    {
        private readonly JArray accounts;
        private HttpListener listener;

        public SmsGateway(string accountsFile)
        {
            accounts = JArray.Parse(File.ReadAllText(accountsFile));
        }

        public static void Main(string[] args)
        {
            new SmsGateway(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.json")).Start(int.Parse(args[0]));
            Console.WriteLine("SMS gateway stand-in on http://127.0.0.1:{0}/gateway.asmx", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start(listener);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve(object state)
        {
            var served = (HttpListener)state;
            while (true)
            {
                HttpListenerContext context;
                try { context = served.GetContext(); }
                catch (Exception) { return; } // stopped
                string[] url = context.Request.RawUrl.Split(new[] { '?' }, 2);
                string parameters = context.Request.HttpMethod == "POST" ? new StreamReader(context.Request.InputStream).ReadToEnd() : url.Length > 1 ? url[1] : "";
                var query = parameters.Split('&').Select(p => p.Split(new[] { '=' }, 2))
                    .ToLookup(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
                JObject reply;
                lock (accounts) reply = Answer(url[0].Substring(url[0].LastIndexOf('/') + 1), name => query[name].FirstOrDefault() ?? "");
                if (reply == null) context.Response.StatusCode = 404;
                else
                {
                    byte[] body = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// The reply to one call, or null for a method the gateway doesn't have.
        /// </summary>
        private JObject Answer(string method, Func<string, string> query)
        {
            if (!new[] { "Login", "Read_User_Senders", "Send_Message", "Read_User_Archive" }.Contains(method)) return null;
            JObject account = accounts.Children<JObject>().FirstOrDefault(a => (string)a["Username"] == query("Username"));
            if (account == null || (string)account["Password"] != query("Password")) return Reply(false, 1, "Wrong username or password");

            if (method == "Login")
            {
                var data = (JObject)account.DeepClone();
                data.Remove("Password");
                data.Remove("Senders");
                data.Remove("Archive");
                return Reply(true, 0, "", data);
            }
            if (method == "Read_User_Senders")
            {
                var senders = account["Senders"].Where(s => Matches(query("findText"), (string)s));
                return Reply(true, 0, "", new JObject(new JProperty("Senders", new JArray(senders.Select(s => new JObject(new JProperty("Sender", s)))))));
            }
            if (!account.ContainsKey("Archive")) account["Archive"] = new JArray();
            var archive = (JArray)account["Archive"];
            if (method == "Send_Message") return Send(account, archive, query("Sender"), query("Mobiles"), query("MessageText"));

            int year = int.Parse(query("Year")), month = int.Parse(query("Month"));
            int pageIndex = int.Parse(query("PageIndex")), pageSize = int.Parse(query("PageSize"));
            var messages = archive.Children<JObject>()
                .Where(m => ((string)m["MessgeDate"]).StartsWith(string.Format("{0:D4}-{1:D2}-", year, month)))
                .Where(m => Matches(query("findText"), (string)m["MessageText"], (string)m["Mobile"]))
                .Skip((pageIndex - 1) * pageSize).Take(pageSize);
            return Reply(true, 0, "", new JObject(new JProperty("Messages", new JArray(messages))));
        }

        /// <summary>
        /// Charges the numbers times the message's parts (70 characters a part for Arabic text, 160
        /// for Latin) and archives each number, or refuses with nothing sent.
        /// </summary>
        private static JObject Send(JObject account, JArray archive, string sender, string mobiles, string text)
        {
            if (!account["Senders"].Any(s => (string)s == sender)) return Reply(false, 2, "Sender not allowed for this account");
            string[] numbers = mobiles.Split(',').Select(m => m.Trim()).Where(m => m.Length > 0).ToArray();
            if (numbers.Length == 0) return Reply(false, 3, "No mobile numbers");
            int partLength = text.Any(c => c > 127) ? 70 : 160;
            int parts = Math.Max(1, (text.Length + partLength - 1) / partLength);
            int cost = numbers.Length * parts;
            if ((int)account["Balance"] < cost) return Reply(false, 4, "Balance too low");

            account["Balance"] = (int)account["Balance"] - cost;
            string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (string number in numbers)
            {
                archive.Add(new JObject(new JProperty("Sender", sender), new JProperty("Mobile", number),
                    new JProperty("MessageText", text), new JProperty("MessgeDate", date), new JProperty("ProccessedText", "Sent"),
                    new JProperty("NessageLen", text.Length), new JProperty("NessageCost", parts)));
            }
            return Reply(true, 0, "");
        }

        /// <summary>
        /// An empty find text, or "%", matches everything; else one of the fields must contain it.
        /// </summary>
        private static bool Matches(string findText, params string[] fields)
        {
            findText = findText.Replace("%", "");
            return findText.Length == 0 || fields.Any(f => f.Contains(findText));
        }

        private static JObject Reply(bool status, int errorId, string errorMessage, params JObject[] data)
        {
            return new JObject(new JProperty("Status", status), new JProperty("ErrorId", errorId),
                new JProperty("ErrorMessage", errorMessage), new JProperty("Data", new JArray(data)));
        }
    }
}
