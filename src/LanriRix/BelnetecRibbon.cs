/*
 * Drives an SMS account from an Excel ribbon: the gateway client is created on Load, and every
 * request's reply comes back through one callback, OnRequestFinish, which branches on a key.
 * Logging in stores the credentials in add-in globals and sends a login request. A successful
 * login reply fills the account labels and then asks for the sender list, and only the senders
 * reply makes the send and archive groups visible. The archive button writes this month's messages
 * into the active sheet, with rowIndex carrying the next row across that reply. Close detaches the
 * callback and drops the client.
 */
using System;
using System.Windows.Forms;
using ObnoLia.Core;
using Newtonsoft.Json;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;

namespace LanriRix
{
    public partial class BelnetecRibbon
    {
        private TSMSGateway client;
        /// <summary>
        /// Next row to fill in the sheet. It is reset to 1 before each archive request and moves
        /// down one row per message written.
        /// </summary>
        int rowIndex = 1;
        private void BelnetecRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            // The client and its handler exist only from Load to Close, so every button and
            // callback below depends on this subscription.
            client = new TSMSGateway();
            client.OnGatewayResponse += new TSMSGateway.GatewayResponseHanlder(OnRequestFinish);
        }
        private void showhideTabs(bool value)
        {
            grpSendMessages.Visible = value;
            grpArchive.Visible = value;
        }
        private void btnLogin_Click(object sender, RibbonControlEventArgs e)
        {
            using (frmLogin frm = new frmLogin())
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Update Balance and the archive request reuse these globals, so they must
                    // hold the same trimmed values that were sent to Login.
                    Globals.ThisAddIn.gUsername = frm.txtUsername.Text.Trim();
                    Globals.ThisAddIn.gPassword = frm.txtPassword.Text.Trim();
                    // Clearing here means no sender list from an earlier account survives, even if
                    // this login fails.
                    Globals.ThisAddIn.gSenders.Clear();
                    client.Login(frm.txtUsername.Text.Trim(), frm.txtPassword.Text.Trim());
                }
            }
        }

        private void btnSend_Click(object sender, RibbonControlEventArgs e)
        {
            frmSendMessageText frm = new frmSendMessageText();
            frm.ShowDialog();
        }

        private void btnUpdateBalance_Click(object sender, RibbonControlEventArgs e)
        {
            // Reusing login refreshes everything: on success the reply updates the labels and the
            // balance global, then reloads the senders.
            client.Login(Globals.ThisAddIn.gUsername, Globals.ThisAddIn.gPassword);
        }

        private void btnServiceSite2_Click(object sender, RibbonControlEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("https://www.smsportal.example/");
            System.Diagnostics.Process.Start(sInfo);
        }

        /// <summary>
        /// A status of 0 means the request completed, and renderObject.Status then tells whether
        /// the service accepted it. Any other status shows the raw response.
        /// </summary>
        private void OnRequestFinish(string key, int status, string response, dynamic renderObject)
        {
            if(status == 0)
            {
                if (key == "login")
                {
                    if (renderObject.Status == true)
                    {
                        lblName.Label = String.Format("الحساب : {0}", (string)renderObject.Data[0].Name);
                        lblBalance.Label = String.Format("الرصيد : {0}", (string)renderObject.Data[0].Balance);

                        Globals.ThisAddIn.gBalance = (int)renderObject.Data[0].Balance;

                        // Chained rather than sent in parallel, so senders are only read for
                        // credentials the service has just accepted.
                        client.Read_User_Senders(Globals.ThisAddIn.gUsername, Globals.ThisAddIn.gPassword);
                    }
                    else
                    {
                        showhideTabs(false);
                        MessageBox.Show((string)renderObject.ErrorMessage);
                    }
                }
                else if (key == "senders")
                {
                    if (renderObject.Status == true)
                    {
                        Globals.ThisAddIn.gSenders.Clear();
                        foreach (var item in renderObject.Data[0].Senders)
                        {
                            Globals.ThisAddIn.gSenders.Add((string)item.Sender);
                        }
                    }
                    // This runs whatever Status the senders reply carries, so a login that
                    // succeeded always ends with the groups shown.
                    showhideTabs(true);
                }
                else if (key == "archive")
                {
                    if (renderObject.Status == true)
                    {
                        Excel.Workbook currentWorkBook = Globals.ThisAddIn.Application.ActiveWorkbook;
                        Excel.Worksheet currentWorkSheet = currentWorkBook.ActiveSheet;
                        foreach (var item in renderObject.Data[0].Messages)
                        {
                            // Cells is indexed relative to row 1, so rowIndex maps directly to the
                            // sheet row. Three messages fill rows 1 to 3 in columns A to G.
                            Excel.Range range1 = (Excel.Range)currentWorkSheet.Rows[1];
                            range1.Cells[rowIndex, 1] = (string)item.Sender;
                            range1.Cells[rowIndex, 2] = (string)item.Mobile;
                            range1.Cells[rowIndex, 3] = (string)item.MessageText;
                            range1.Cells[rowIndex, 4] = (string)item.MessgeDate;
                            range1.Cells[rowIndex, 5] = (string)item.ProccessedText;
                            range1.Cells[rowIndex, 6] = (string)item.NessageLen;
                            range1.Cells[rowIndex, 7] = (string)item.NessageCost;
                            rowIndex++;
                        }
                    }
                    btnThisMonthArchive.Enabled = true;
                }
            }
            else
            {
                // Re-enabled on failure too, otherwise the archive button would stay disabled for
                // the rest of the session.
                if (key == "archive") btnThisMonthArchive.Enabled = true;
                MessageBox.Show("Error request : " + response);
            }

        }

        private void btnLogout_Click(object sender, RibbonControlEventArgs e)
        {
            // Blanking the credentials means Update Balance or archive calls after logout send
            // empty values.
            Globals.ThisAddIn.gUsername = "";
            Globals.ThisAddIn.gPassword = "";
            lblName.Label = "";
            lblBalance.Label = "";
            showhideTabs(false);
        }

        private void btnThisMonthArchive_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Workbook currentWorkBook = Globals.ThisAddIn.Application.ActiveWorkbook;
            Excel.Worksheet currentWorkSheet = currentWorkBook.ActiveSheet;
            Excel.Range oRange = currentWorkSheet.UsedRange;
            // UsedRange of an empty sheet is the single cell A1 (1 column, 1 row). Any content
            // reaching past A1 therefore blocks the import, which would otherwise overwrite it.
            if (oRange.Columns.Count > 1 | oRange.Rows.Count > 1)
            {
                MessageBox.Show("يوجد بيانات في هذه الصفحة برجاء إنشاء صفحة جديدة ثم كرر المحاولة.");
            }
            else
            {
                // Disabled until the "archive" response, or its failure, arrives, where it is
                // re-enabled whatever the Status, so only one archive request is in flight at a time.
                btnThisMonthArchive.Enabled = false;
                rowIndex = 1;
                client.Read_User_Archive(Globals.ThisAddIn.gUsername, Globals.ThisAddIn.gPassword, "", DateTime.Now.Year, DateTime.Now.Month, 1, 500);
            }
        }

        private void BelnetecRibbon_Close(object sender, EventArgs e)
        {
            // Detaching before nulling stops late replies from reaching a ribbon that is closing.
            client.OnGatewayResponse -= new TSMSGateway.GatewayResponseHanlder(OnRequestFinish);
            client = null;
        }
    }
}
