/*
 * Checks the add-in's ribbon through the harness: a fresh load shows only login and help, a login
 * fills the name, balance and senders, a failed login or a logout leaves sending and archive
 * hidden, and refresh and archive read back from the gateway.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace LanriRix.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void AddInLoadsWithOnlyLoginAndAboutShown()
        {
            // Globals takes one add-in a process, so this first load gets a domain of its own.
            AppDomain domain = AppDomain.CreateDomain("Excel", null, AppDomain.CurrentDomain.SetupInformation);
            try { domain.DoCallBack(LoadAndCheck); }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>
        /// Static, so the delegate handed to DoCallBack carries no test instance into the other
        /// domain.
        /// </summary>
        private static void LoadAndCheck()
        {
            var application = new Excel.Application();
            // Single fails unless loading yields exactly one ribbon.
            var ribbon = (BelnetecRibbon)AddInLoader.Load(typeof(BelnetecRibbon).Assembly, application).Single();
            Assert.Same(application, Globals.ThisAddIn.Application);
            // Before any login only the login and help groups are visible, in that order; Equal
            // compares the sequence, not a set.
            Assert.Equal(new[] { "grpLogin", "grpHelp" }, ribbon.tabBelnetec.Groups.Where(g => g.Visible).Select(g => g.Name));
        }

        [Fact]
        public void LoginShowsTheAccountAndItsSenders()
        {
            Harness.Run(() =>
            {
                // The expected name, balance of 10 and senders LOW then ALERT are the "low"
                // account's as the gateway returns them.
                Harness.LogIn("low", "low123");

                Assert.Equal("الحساب : Low Balance", Harness.Ribbon.lblName.Label);
                Assert.Equal("الرصيد : 10", Harness.Ribbon.lblBalance.Label);
                Assert.Equal(new[] { "LOW", "ALERT" }, Globals.ThisAddIn.gSenders);
                Assert.True(Harness.Ribbon.grpSendMessages.Visible && Harness.Ribbon.grpArchive.Visible);
            });
        }

        [Fact]
        public void FailedLoginSaysWhyAndKeepsSendAndArchiveHidden()
        {
            Harness.Run(() =>
            {
                // Logs out first so the ribbon starts without an account before the two failing
                // logins.
                Harness.Ribbon.btnLogout.PerformClick();
                Harness.PressLogin("low", "wrong");
                Harness.Pump(() => Harness.Replies.Contains("login"));

                // Right credentials with the gateway down must give a transport error as the
                // second message, not a login.
                Harness.WhileGatewayStopped(() => Harness.PressLogin("low", "low123"), () => Harness.Messages.Count == 2);

                Assert.Equal("Wrong username or password", Harness.Messages[0]);
                Assert.StartsWith("Error request : ", Harness.Messages[1]);
                Assert.False(Harness.Ribbon.grpSendMessages.Visible || Harness.Ribbon.grpArchive.Visible);
            });
        }

        [Fact]
        public void LogoutClearsTheAccountAndHidesSendAndArchive()
        {
            Harness.Run(() =>
            {
                Harness.LogIn("office", "office123");

                Harness.Ribbon.btnLogout.PerformClick();

                Assert.Equal("", Harness.Ribbon.lblName.Label + Harness.Ribbon.lblBalance.Label);
                Assert.Equal("", Globals.ThisAddIn.gUsername + Globals.ThisAddIn.gPassword);
                Assert.False(Harness.Ribbon.grpSendMessages.Visible || Harness.Ribbon.grpArchive.Visible);
            });
        }

        [Fact]
        public void RefreshShowsTheBalanceLeftAfterSending()
        {
            Harness.Run(() =>
            {
                Harness.LogIn("office", "office123");
                int before = Globals.ThisAddIn.gBalance;
                // Two numbers with the five-character Latin text "Hello" cost 2 × 1 part = 2 at
                // the gateway, so the refreshed balance must read 2 below the one at login.
                Harness.Send("office", "office123", "OFFICE", "0561000001,0561000002", "Hello");
                // Cleared so the wait below only sees the refresh's own "senders" reply, not one
                // left by the login or the send.
                Harness.Replies.Clear();

                Harness.Ribbon.btnUpdateBalance.PerformClick();
                Harness.Pump(() => Harness.Replies.Contains("senders"));

                Assert.Equal("الرصيد : " + (before - 2), Harness.Ribbon.lblBalance.Label);
                Assert.Equal(new[] { "OFFICE" }, Globals.ThisAddIn.gSenders);
            });
        }

        [Fact]
        public void ThisMonthsArchiveFillsAnEmptySheetOnly()
        {
            Harness.Run(() =>
            {
                Harness.LogIn("office", "office123");
                Harness.Send("office", "office123", "OFFICE", "0562000001", "Archive me");
                Excel.Worksheet sheet = Harness.Excel.ActiveWorkbook.Worksheets.Add();

                Harness.Ribbon.btnThisMonthArchive.PerformClick();
                // The button is disabled as soon as the request leaves and enabled again once the
                // reply has been handled.
                Assert.False(Harness.Ribbon.btnThisMonthArchive.Enabled);
                Harness.Pump(() => Harness.Replies.Contains("archive"));

                Assert.True(Harness.Ribbon.btnThisMonthArchive.Enabled);
                var archived = Harness.Archived("office", "office123");
                Assert.Contains(archived, m => (string)m["Mobile"] == "0562000001");
                // One sheet row per archived message with no header row; each row holds the seven
                // fields in the key order below.
                Assert.Equal(archived.Count, sheet.UsedRange.Rows.Count);
                string[] keys = { "Sender", "Mobile", "MessageText", "MessgeDate", "ProccessedText", "NessageLen", "NessageCost" };
                for (int row = 1; row <= archived.Count; row++)
                    Assert.Equal(keys.Select(k => (string)archived[row - 1][k]), keys.Select((k, column) => sheet.GetValue(row, column + 1)));

                Harness.Ribbon.btnThisMonthArchive.PerformClick();
                // A click on the now-filled sheet is refused with a message and the button stays
                // enabled; Single also shows the first fill gave no message.
                Assert.Equal("يوجد بيانات في هذه الصفحة برجاء إنشاء صفحة جديدة ثم كرر المحاولة.", Harness.Messages.Single());
                Assert.True(Harness.Ribbon.btnThisMonthArchive.Enabled);

                Harness.Excel.ActiveWorkbook.Worksheets.Add();
                // On a fresh sheet with the gateway down, the failed request must give an error
                // message and still re-enable the button.
                Harness.WhileGatewayStopped(Harness.Ribbon.btnThisMonthArchive.PerformClick, () => Harness.Messages.Count == 2);
                Assert.StartsWith("Error request : ", Harness.Messages[1]);
                Assert.True(Harness.Ribbon.btnThisMonthArchive.Enabled);
            });
        }
    }
}
