using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Gateway;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Newtonsoft.Json.Linq;
using ObnoLia.Core;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanriRix.Tests
{
    /// <summary>
    /// The add-in loaded once for the run, as the host loads it (Globals takes one add-in a process),
    /// against the gateway stand-in on a free port. The UI part of each test runs on one thread that
    /// has the WinForms synchronization context, where a timer answers the dialogs that a press opens.
    /// </summary>
    static class Harness
    {
        public static SmsGateway Gateway;
        public static int Port;
        public static Excel.Application Excel;
        public static BelnetecRibbon Ribbon;
        // The texts of the message boxes shown, and the keys of the replies the ribbon has handled.
        public static readonly List<string> Messages = new List<string>();
        public static readonly List<string> Replies = new List<string>();
        // What to do with a modal form that is not a message box.
        public static Action<Form> OnDialog;

        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly Lazy<bool> started = new Lazy<bool>(Start);

        private static bool Start()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Environment.SetEnvironmentVariable("SMS_GATEWAY_URL", "http://127.0.0.1:" + Port + "/gateway.asmx");
            Gateway = new SmsGateway(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.json"));
            Gateway.Start(Port);

            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                var answered = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text == null) OnDialog?.Invoke(form);
                        else
                        {
                            Messages.Add((string)text.GetValue(form));
                            form.Close();
                        }
                    }
                };
                timer.Start();
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();

            Post(() =>
            {
                Excel = new Excel.Application();
                Ribbon = (BelnetecRibbon)AddInLoader.Load(typeof(BelnetecRibbon).Assembly, Excel).Single();
                Get<TSMSGateway>(Ribbon, "client").OnGatewayResponse += (key, status, response, reply) => Replies.Add(key);
            });
            return true;
        }

        /// <summary>
        /// Runs the test on the UI thread.
        /// </summary>
        public static void Run(Action test)
        {
            bool ready = started.Value;
            Post(() =>
            {
                Messages.Clear();
                Replies.Clear();
                OnDialog = null;
                test();
            });
        }

        private static void Post(Action action)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
        }

        /// <summary>
        /// Pumps messages until the condition holds.
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(30)) throw new TimeoutException("messages: " + string.Join(" | ", Messages) + "; replies: " + string.Join(", ", Replies));
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// With the gateway stopped, presses and pumps until the condition holds; then starts it again.
        /// </summary>
        public static void WhileGatewayStopped(Action press, Func<bool> until)
        {
            Gateway.Stop();
            try
            {
                press();
                Pump(until);
            }
            finally { Gateway.Start(Port); }
        }

        /// <summary>
        /// Presses the ribbon's login button and fills the dialog.
        /// </summary>
        public static void PressLogin(string username, string password)
        {
            OnDialog = form =>
            {
                var login = (frmLogin)form;
                login.txtUsername.Text = username;
                login.txtPassword.Text = password;
                login.AcceptButton.PerformClick();
            };
            Ribbon.btnLogin.PerformClick();
        }

        /// <summary>
        /// Logs out, then in, and waits for the senders.
        /// </summary>
        public static void LogIn(string username, string password)
        {
            Replies.Clear();
            Ribbon.btnLogout.PerformClick();
            PressLogin(username, password);
            Pump(() => Replies.Contains("senders"));
        }

        /// <summary>
        /// Sends through the add-in's gateway client and waits for the reply.
        /// </summary>
        public static void Send(string username, string password, string sender, string mobiles, string message)
        {
            bool answered = false;
            var client = new TSMSGateway();
            client.OnGatewayResponse += (key, status, response, reply) => answered = true;
            client.Send_Message(username, password, sender, mobiles, message);
            Pump(() => answered);
        }

        /// <summary>
        /// This month's messages in the gateway's archive for the account.
        /// </summary>
        public static List<JToken> Archived(string username, string password)
        {
            string url = string.Format(TSMSGateway.sArchiveUrl, username, password, "", DateTime.Now.Year, DateTime.Now.Month, 1, 100000);
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
                return JObject.Parse(web.DownloadString(url))["Data"][0]["Messages"].ToList();
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
