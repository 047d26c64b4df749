/*
 * Drives the send-messages screen through the harness: rows written to a fresh sheet are imported
 * into its grid, processed to drop the header row or invalid numbers, and sent through the
 * gateway, after which the tests read the gateway's archive to check what was sent. Helpers chain
 * the usual steps, Import then Ready, and each sending test uses its own number prefix so Sent and
 * Archived pick only its messages. Checks cover blocks of a hundred numbers, per-row texts,
 * missing fields, refusals, transport retries and pausing with export or resume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace LanriRix.Tests
{
    public class SendScreenTests
    {
        /// <summary>
        /// The success message, which must be the only message at the end of a complete send.
        /// </summary>
        private const string Done = "تم إرسال جميع الرسائل بنجاح.";

        /// <summary>
        /// A new active sheet with these rows, and the send screen shown with them imported.
        /// </summary>
        private static frmSendMessageText Import(params string[][] rows)
        {
            // Worksheets.Add makes the new sheet active, which is the sheet the import button
            // reads; cells are 1-based, so rows[0][0] lands in A1.
            Excel.Worksheet sheet = Harness.Excel.ActiveWorkbook.Worksheets.Add();
            for (int row = 0; row < rows.Length; row++)
                for (int column = 0; column < rows[row].Length; column++) sheet.SetValue(row + 1, column + 1, rows[row][column]);
            var form = new frmSendMessageText();
            form.Show();
            Click(form, "btnRetreveData");
            return form;
        }

        private static string[] Numbers(string prefix, int count)
        {
            // A prefix plus a five-digit index, so Numbers("0571", 2) gives 057100001 and
            // 057100002.
            return Enumerable.Range(1, count).Select(i => prefix + i.ToString("D5")).ToArray();
        }

        /// <summary>
        /// Logs in, imports the numbers under a "mobile" header, removes the header row, then
        /// chooses the first sender, the mobile column and the message.
        /// </summary>
        private static frmSendMessageText Ready(string username, string password, string[] numbers, string message)
        {
            Harness.LogIn(username, password);
            // The header cell "mobile" names the grid column, and processing with
            // chkRemoveFirstRow then drops that header row so only the numbers remain.
            frmSendMessageText form = Import(new[] { "mobile" }.Concat(numbers).Select(n => new[] { n }).ToArray());
            Harness.Get<CheckBox>(form, "chkRemoveFirstRow").Checked = true;
            Click(form, "btnProccessData");
            // Index 0 is the account's first sender, which for demo is LANTEBEX as the export
            // check expects.
            Harness.Get<ComboBox>(form, "lstSenders").SelectedIndex = 0;
            Harness.Get<ComboBox>(form, "lstMobile").SelectedItem = "mobile";
            Harness.Get<TextBox>(form, "txtMessage").Text = message;
            return form;
        }

        /// <summary>
        /// Waits for the end of the session, which must be the success message.
        /// </summary>
        private static void AssertAllSent()
        {
            Harness.Pump(() => Harness.Messages.Any());
            // Single fails if any other message, such as an error, was shown during the session.
            Assert.Equal(Done, Harness.Messages.Single());
        }

        private static void Click(Form form, string button)
        {
            Harness.Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// The demo account's archived messages to numbers with this prefix.
        /// </summary>
        private static IEnumerable<JToken> Archived(string prefix)
        {
            return Harness.Archived("demo", "demo123").Where(m => ((string)m["Mobile"]).StartsWith(prefix));
        }

        private static List<string> Sent(string prefix)
        {
            return Archived(prefix).Select(m => (string)m["Mobile"]).ToList();
        }

        /// <summary>
        /// Waits until the send button is back to sending, which is when a session stops.
        /// </summary>
        private static void WaitUntilStopped(frmSendMessageText form)
        {
            // Convert.ToInt32 turns a null Tag into 0 as well, so a button that never had a Tag
            // also counts as stopped.
            Harness.Pump(() => Convert.ToInt32(Harness.Get<Button>(form, "btnSendMessages").Tag) == 0);
        }

        private static List<object> Mobiles(frmSendMessageText form)
        {
            // Skips the grid's new-row placeholder and reads the "mobile" cell of each remaining
            // row.
            return Harness.Get<DataGridView>(form, "dataGrid").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["mobile"].Value).ToList();
        }

        [Fact]
        public void SendButtonOpensTheScreenWithTheSendersAndBalance()
        {
            Harness.Run(() =>
            {
                Harness.LogIn("demo", "demo123");
                string[] senders = null;
                string balance = null;
                // Reads the dialog's senders and balance while it is shown, then closes it so the
                // ribbon click can return.
                Harness.OnDialog = form =>
                {
                    senders = Harness.Get<ComboBox>(form, "lstSenders").Items.Cast<string>().ToArray();
                    balance = Harness.Get<ToolStripStatusLabel>(form, "lblServiceBalance").Text;
                    form.Close();
                };

                Harness.Ribbon.btnSend.PerformClick();

                Assert.Equal(new[] { "LANTEBEX", "INFO" }, senders);
                Assert.Equal("الرصيد الحالي:" + Globals.ThisAddIn.gBalance, balance);
            });
        }

        [Fact]
        public void ImportFillsTheGridFromTheActiveSheet()
        {
            Harness.Run(() =>
            {
                using (var form = Import(new[] { "mobile", "name" }, new[] { "0501234567", "Ali" }, new[] { "0559876543", "Sara" }))
                {
                    var grid = Harness.Get<DataGridView>(form, "dataGrid");
                    Assert.Equal(new[] { "mobile", "name" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                    // The header row stays in the grid as data until processing, so "mobile" is
                    // the first value of its own column.
                    Assert.Equal(new object[] { "mobile", "0501234567", "0559876543" }, Mobiles(form));
                    Assert.Equal(new[] { "mobile", "name" }, Harness.Get<ComboBox>(form, "lstMobile").Items.Cast<string>());
                    Assert.Equal(new[] { "mobile", "name" }, Harness.Get<ComboBox>(form, "lstMessage").Items.Cast<string>());
                    Assert.Equal("عدد السجلات:" + grid.Rows.Count, Harness.Get<ToolStripStatusLabel>(form, "lblRecordsCount").Text);
                }
                // A sheet with only a header row gives the no-data message instead of a filled
                // grid.
                using (Import(new[] { "mobile", "name" }))
                    Assert.Equal("لا يوجد بيانات في هذا المستند", Harness.Messages.Single());
                // A repeated header keeps the first name and gets the default name Column1 for the
                // second column.
                using (var form = Import(new[] { "mobile", "mobile" }, new[] { "0501234567", "0559876543" }))
                    Assert.Equal(new[] { "mobile", "Column1" }, Harness.Get<ComboBox>(form, "lstMobile").Items.Cast<string>());
            });
        }

        [Fact]
        public void ProcessRemovesTheHeaderOnceThenInvalidNumbers()
        {
            Harness.Run(() =>
            {
                using (var form = Import(new[] { "mobile" }, new[] { "050-123 4567" }, new[] { "12345" }, new[] { "05012abc67" }, new[] { "0551234567" }))
                {
                    Harness.Get<CheckBox>(form, "chkRemoveFirstRow").Checked = true;
                    Click(form, "btnProccessData");
                    // A second process click must not drop another row: the header goes only once,
                    // so 050-123 4567 is still first.
                    Click(form, "btnProccessData");
                    Assert.Equal(new object[] { "050-123 4567", "12345", "05012abc67", "0551234567" }, Mobiles(form));

                    Harness.Get<CheckBox>(form, "chkRemoveNonValidNumbers").Checked = true;
                    Click(form, "btnProccessData");
                    // Invalid-number removal needs the mobile column chosen first; without it only
                    // a message is expected.
                    Assert.Equal("برجاء تحديد عمود رقم المحمول للغحص", Harness.Messages.Single());

                    Harness.Get<ComboBox>(form, "lstMobile").SelectedItem = "mobile";
                    Click(form, "btnProccessData");
                    // Dashes and spaces are kept, while 12345 and 05012abc67 are removed and
                    // counted as two errors.
                    Assert.Equal(new object[] { "050-123 4567", "0551234567" }, Mobiles(form));
                    Assert.Equal("أرقام خطأ:2", Harness.Get<ToolStripStatusLabel>(form, "lblErrorRecords").Text);
                }
            });
        }

        [Fact]
        public void SendGoesInBlocksOfAHundredAndArchivesEachNumberOnce()
        {
            Harness.Run(() =>
            {
                string[] numbers = Numbers("0571", 101);
                // 101 numbers make two blocks, 100 and 1; the text mixes Arabic with '&', which
                // must reach the archive intact rather than split the query.
                using (var form = Ready("demo", "demo123", numbers, "مرحبا & أهلا بكم"))
                {
                    Click(form, "btnSendMessages");
                    AssertAllSent();

                    string log = Harness.Get<RichTextBox>(form, "txtLog").Text;
                    Assert.Contains("تم إرسال 1 حزمة من أصل 2", log);
                    Assert.Contains("تم إرسال 2 حزمة من أصل 2", log);
                    // Equal in order shows each number was archived once, none twice, in the order
                    // of the sheet.
                    Assert.Equal(numbers, Sent("0571"));
                    Assert.All(Archived("0571"), m => Assert.Equal("مرحبا & أهلا بكم", (string)m["MessageText"]));
                }
            });
        }

        [Fact]
        public void ExactlyAHundredNumbersGoAsOneBlock()
        {
            Harness.Run(() =>
            {
                // A full hundred must not spill into an empty second block.
                using (var form = Ready("demo", "demo123", Numbers("0572", 100), "Hello"))
                {
                    Click(form, "btnSendMessages");
                    AssertAllSent();

                    Assert.Contains("تم إرسال 1 حزمة من أصل 1", Harness.Get<RichTextBox>(form, "txtLog").Text);
                    Assert.Equal(100, Sent("0572").Count);
                }
            });
        }

        [Fact]
        public void AMessageColumnGivesEachNumberTheTextOfItsRow()
        {
            Harness.Run(() =>
            {
                Harness.LogIn("demo", "demo123");
                using (var form = Import(new[] { "mobile", "text" }, new[] { "0579000001", "Hi Ali" }, new[] { "0579000002", "Hi Sara" }))
                {
                    Harness.Get<CheckBox>(form, "chkRemoveFirstRow").Checked = true;
                    Click(form, "btnProccessData");
                    Harness.Get<ComboBox>(form, "lstSenders").SelectedIndex = 0;
                    Harness.Get<ComboBox>(form, "lstMobile").SelectedItem = "mobile";
                    // With the special-message option each number takes the text from its own
                    // row's "text" cell instead of the message box.
                    Harness.Get<CheckBox>(form, "chkSendSpecialMessage").Checked = true;
                    Harness.Get<ComboBox>(form, "lstMessage").SelectedItem = "text";
                    Click(form, "btnSendMessages");
                    AssertAllSent();

                    // Archive order follows the rows, so each text is checked against its own
                    // number's row.
                    Assert.Equal(new[] { "Hi Ali", "Hi Sara" }, Archived("0579").Select(m => (string)m["MessageText"]));
                }
            });
        }

        [Fact]
        public void EachEmptyFieldStopsTheSendWithItsOwnMessage()
        {
            Harness.Run(() =>
            {
                Harness.LogIn("demo", "demo123");
                using (var form = Import(new[] { "mobile" }, new[] { "0573000001" }))
                {
                    // Each click fills one more field than the last and must stop with the message
                    // for the first empty one: sender, then mobile column, then message text.
                    Click(form, "btnSendMessages");
                    Harness.Get<ComboBox>(form, "lstSenders").SelectedIndex = 0;
                    Click(form, "btnSendMessages");
                    Harness.Get<ComboBox>(form, "lstMobile").SelectedItem = "mobile";
                    Click(form, "btnSendMessages");

                    Assert.Equal(new[] { "برجاء تحديد إسم المرسل", "برجاء تحديد عمود رقم المحمول", "برجاء كتابة نص الرسالة" }, Harness.Messages);
                    // None of the refused clicks may reach the gateway.
                    Assert.Empty(Sent("0573"));
                }
            });
        }

        [Fact]
        public void GatewayRefusalLogsTheErrorAndStops()
        {
            Harness.Run(() =>
            {
                // The "low" account's balance of 10 is below the 20 × 1 part = 20 this send costs,
                // so the gateway refuses with "Balance too low" and archives nothing.
                using (var form = Ready("low", "low123", Numbers("0574", 20), "Hello"))
                {
                    Click(form, "btnSendMessages");
                    WaitUntilStopped(form);

                    // The log is made visible so the error can be read.
                    Assert.True(Harness.Get<RichTextBox>(form, "txtLog").Visible);
                    string log = Harness.Get<RichTextBox>(form, "txtLog").Text;
                    Assert.Contains("هناك خطأ حدث أثناء الإرسال", log);
                    Assert.Contains("Balance too low", log);
                    Assert.Empty(Harness.Archived("low", "low123"));
                }
            });
        }

        [Fact]
        public void ABlockThatFailsInTransportIsSentAgain()
        {
            Harness.Run(() =>
            {
                using (var form = Ready("demo", "demo123", Numbers("0575", 5), "Hello"))
                {
                    // The gateway stays down until the log reports that block 1 could not go, then
                    // comes back, and the screen sends that block again.
                    Harness.WhileGatewayStopped(() => Click(form, "btnSendMessages"),
                        () => Harness.Get<RichTextBox>(form, "txtLog").Text.Contains("تعذر إرسال الحزمة 1"));
                    AssertAllSent();

                    // Five and not ten: the retried block is archived once.
                    Assert.Equal(5, Sent("0575").Count);
                }
            });
        }

        [Fact]
        public void PauseStopsAfterTheBlockInFlightThenExportOrResume()
        {
            Harness.Run(() =>
            {
                string[] numbers = Numbers("0576", 250);
                using (var form = Ready("demo", "demo123", numbers, "Hello"))
                {
                    Click(form, "btnSendMessages");
                    // The second click, while the first block is in flight, pauses: that block of
                    // 100 still completes and the remaining 150 are not sent.
                    Click(form, "btnSendMessages");
                    WaitUntilStopped(form);

                    // The export button appears because 150 numbers are left.
                    Assert.True(Harness.Get<Button>(form, "btnExportNonSent").Visible);
                    Assert.Equal(numbers.Take(100), Sent("0576"));

                    Click(form, "btnExportNonSent");
                    Excel.Worksheet export = Harness.Excel.ActiveWorkbook.ActiveSheet;
                    // The export is a new active sheet of 150 rows with sender, mobile and message
                    // in columns 1 to 3 and no header.
                    Assert.Equal(new[] { 150, 3 }, new[] { export.UsedRange.Rows.Count, export.UsedRange.Columns.Count });
                    Assert.Equal(numbers.Skip(100), Enumerable.Range(1, 150).Select(row => export.GetValue(row, 2)));
                    Assert.Equal(new object[] { "LANTEBEX", "Hello" }, new[] { export.GetValue(150, 1), export.GetValue(150, 3) });

                    // Resuming sends the remaining 150 after the first 100, so the archive holds
                    // all 250 in their original order.
                    Click(form, "btnSendMessages");
                    Harness.Pump(() => Harness.Messages.Contains(Done));
                    Assert.Equal(numbers, Sent("0576"));
                }
                // Stopped during the last block, which the gateway accepts: nothing is left to send.
                using (var form = Ready("demo", "demo123", Numbers("0578", 50), "Hello"))
                {
                    Click(form, "btnSendMessages");
                    Click(form, "btnSendMessages");
                    WaitUntilStopped(form);
                    // With the single block of 50 already accepted, the export button stays
                    // hidden.
                    Assert.False(Harness.Get<Button>(form, "btnExportNonSent").Visible);

                    // Sending again only reports that the messages went in full, and the archive
                    // still holds 50.
                    Click(form, "btnSendMessages");
                    Assert.Equal("من الواضح أنه تم إرسال الرسائل بشكل كامل،", Harness.Messages.Last());
                    Assert.Equal(50, Sent("0578").Count);
                }
            });
        }
    }
}
