/*
 * Loads the used range of the active Excel worksheet into a grid and lets the user delete the
 * first row and rows whose phone number fails a digit check. It then packs the rows into a queue
 * of send blocks and pushes them one at a time through an SMS gateway. Sending runs as a chain:
 * the send button sends the head block, and each gateway reply in OnRequestFinish either resends
 * that block, removes it and sends the next, or stops. The fields Index, BlockCount, list,
 * pauseMode and completedSendSession are shared by the button handlers and the reply handler, and
 * they carry a session's progress. The expected order is import, then optional processing, then
 * send; while sending, the same button pauses and resumes, and after a stop the remaining queue
 * can be written to a new sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObnoLia.Core;

namespace LanriRix
{
    public partial class frmSendMessageText : Form
    {
        /// <summary>
        /// Set when the first grid row is deleted, so a second processing pass does not delete
        /// another row; each import resets it.
        /// </summary>
        bool firstRowRemoved = false;
        /// <summary>
        /// Index has two uses: while blocks are built it counts the numbers in the block being
        /// filled, and while sending it is the position of the block in flight. BlockCount totals
        /// the blocks made and is compared with Index to spot the reply to the last block.
        /// </summary>
        Int32 Index = 0; Int32 BlockCount = 0;
        /// <summary>
        /// Values for the block being built; mSender is also passed on every send, resends
        /// included.
        /// </summary>
        string mSender = "", mMobiles = "", mMessage = "";
        /// <summary>
        /// Queue of blocks still to send; its head is the block in flight or the next one to go.
        /// </summary>
        ObnoLia.Core.TStreamBlocksCollection list;
        private ObnoLia.Core.TStreamBlock block = null;
        /// <summary>
        /// Set once the last block is accepted; the next click on the send button then only resets
        /// the layout.
        /// </summary>
        bool completedSendSession;
        /// <summary>
        /// Set by a click while sending or by a rejected reply; OnRequestFinish checks it before
        /// sending anything further.
        /// </summary>
        bool pauseMode;

        /// <summary>
        /// Replies do not come back from Send_Message but through the OnGatewayResponse event,
        /// which is wired to OnRequestFinish in the constructor.
        /// </summary>
        ObnoLia.Core.TSMSGateway client;


        public frmSendMessageText()
        {
            InitializeComponent();

            this.fillSenders();

            lblRecordsCount.Text = "عدد السجلات:0";
            lblErrorRecords.Text = "أرقام خطأ:0";
            // The balance is read from the add-in's global value once, when the form is built.
            lblServiceBalance.Text = string.Format("الرصيد الحالي:{0}", Globals.ThisAddIn.gBalance.ToString());

            completedSendSession = false;
            pauseMode = false;

            client = new ObnoLia.Core.TSMSGateway();
            client.OnGatewayResponse += OnRequestFinish;

            list = new ObnoLia.Core.TStreamBlocksCollection();
        }
        //=========================================================
        //=========================================================        
        private void ListExcelColumnsToDropdown(ComboBox lst)
        {
            // Called after the grid is bound, so the dropdown lists the table's column names;
            // clearing it first keeps a re-import from adding duplicates.
            lst.Items.Clear();
            foreach (DataGridViewColumn col in dataGrid.Columns)
            {
                lst.Items.Add(col.Name);
            }
        }
        //===========================================================
        //===========================================================
        private bool ImportExcelSheet()
        {
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook;
            Microsoft.Office.Interop.Excel.Worksheet ExcelSheet = excelWorkbook.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range range = ExcelSheet.UsedRange;

            // A sheet needs at least two used rows; with a single row the caller shows its no-data
            // message and leaves the grid unchanged.
            if (range.Columns.Count <= 0 || range.Rows.Count <= 1)
            {
                return false;
            }
            //=============================
            //=================================        
            firstRowRemoved = false;
            // A new table on each import replaces whatever the grid showed before.
            DataTable dt = new DataTable();
            DataRow row;
            //===========================================
            // Add colums to datatables
            string colName;
            for (int colCount = 1; colCount <= range.Columns.Count; colCount++)
            {
                // Column names come from the displayed text of row 1. Row 1 is also loaded as a
                // data row below, which is why the option to remove the first row exists. A name
                // already taken is left empty, and the table then names the column, e.g. "Column1".
                colName = Convert.ToString(range.Cells[1, colCount] == null ? "" : range.Cells[1, colCount].Text ?? "");
                dt.Columns.Add(new DataColumn(dt.Columns.Contains(colName) ? "" : colName, typeof(string)));
            }
            //=================================
            progress.Visible = true;
            // The designer sets the progress minimum to 1, so the value runs from 1 to the row
            // count, in step with rCount.
            progress.Maximum = range.Rows.Count;

            for (int rCount = 1; rCount <= range.Rows.Count; rCount++)
            {
                row = dt.NewRow();
                for (int cCount = 1; cCount <= range.Columns.Count; cCount++)
                {
                    // Cells are read by their raw Value2, while headers use the displayed Text, so
                    // a formatted number can appear here without its display formatting; empty
                    // cells become "".
                    row[cCount - 1] = Convert.ToString(range.Cells[rCount, cCount].Value2 == null ? "" : range.Cells[rCount, cCount].Value2.ToString());
                }
                dt.Rows.Add(row);
                progress.Value = rCount;
                // DoEvents lets the progress bar repaint during a long loop, and it also lets
                // other clicks run mid-import, which is why the caller disables the buttons first.
                Application.DoEvents();
            }

            progress.Visible = false;
            progress.Value = 1;
            //===========================================
            dataGrid.DataSource = dt;
            dataGrid.Refresh();

            //==============
            dataGrid.Columns.Cast<DataGridViewColumn>().ToList().ForEach(f => f.SortMode = DataGridViewColumnSortMode.NotSortable);        

            ListExcelColumnsToDropdown(lstMobile);
            ListExcelColumnsToDropdown(lstMessage);
            
            return (dataGrid.Rows.Count > 0);
        }
        //======================================================================
        private bool PrepareDataIntoStreamBlocks()
        {
            // Every check shows a message and returns false before the queue is touched, so a
            // failed check leaves an existing queue as it was.
            if (dataGrid.Rows.Count <= 0)
            {
                MessageBox.Show("لايوجد بيانات برجاء إستيراد البيانات أولا");
                return false;
            }
            if (lstSenders.Items.Count <= 0 || lstSenders.Text.Trim().Length <= 0)
            {
                MessageBox.Show("برجاء تحديد إسم المرسل");
                return false;
            }
            if (lstMobile.Items.Count <= 0 || lstMobile.Text.Trim().Length <= 0)
            {
                MessageBox.Show("برجاء تحديد عمود رقم المحمول");
                lstMobile.Focus();
                return false;
            }
            if (chkSendSpecialMessage.Checked)
            {
                if (lstMessage.Items.Count <= 0 || lstMessage.Text.Trim().Length <= 0)
                {
                    MessageBox.Show("برجاء تحديد عمود نص الرسالة");
                    return false;
                }
            }
            else if (txtMessage.Text.Trim().Length <= 0)
            {
                MessageBox.Show("برجاء كتابة نص الرسالة");
                return false;
            }
            //=====================================
            list.FreeAndClear();
            // Disables the processing and send controls while the queue is rebuilt; they are
            // enabled again at the end.
            SetLayoutMode(false);
            //============================
            progress.Visible = true;
            progress.Value = 1;
            // With a message column, each number goes in a block of its own with its row's text.
            Int32 blockCount = chkSendSpecialMessage.Checked ? 1 : 100;
            //============================

            //=============================================
            string mobileColName = lstMobile.Text.Trim();
            // The text box message applies to every block unless a message column is chosen, in
            // which case each row's cell overwrites it.
            mSender = lstSenders.Text.Trim();
            mMobiles = "";
            mMessage = txtMessage.Text.Trim();

            //===============================================
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                // The grid's placeholder row for new entries is skipped so it adds no empty
                // number.
                if (row.IsNewRow) continue;
                if (chkSendSpecialMessage.Checked) mMessage = Convert.ToString(row.Cells[lstMessage.Text.Trim()].Value);
                // A comma goes before every number but the first of a block. Example: 250 rows at
                // 100 per block give blocks of 100, 100 and 50 numbers, and BlockCount grows by 3.
                if (mMobiles.Trim().Length > 0) mMobiles += ",";
                mMobiles += Convert.ToString(row.Cells[mobileColName].Value == null ? "" : row.Cells[mobileColName].Value);
                Index++;
                //============================
                if (Index >= blockCount)
                {
                    // A full block is queued and Index goes back to 0 for the next one.
                    list.AddBlock(mSender, mMobiles, mMessage);
                    mMobiles = "";
                    Index = 0;
                    BlockCount++;
                }
                //============================
            }
            //===========================================================
            //Add to list the remain numbers in Mobile string
            if (Index > 0)
            {
                // Queues the part-filled last block, for example the final 50 numbers of 250.
                list.AddBlock(mSender, mMobiles, mMessage);
                mMobiles = "";
                Index = 0;
                BlockCount++; //Add The last Block
            }
            //=============================================
            SetLayoutMode(true);
            progress.Visible = false;
            progress.Value = 1;
            //============================
            return true;
        }
        //=========================================================
        //=========================================================
        private void fillSenders()
        {
            // Senders come from the add-in's global list; clearing first avoids duplicates.
            lstSenders.Items.Clear();
            foreach (string sender in Globals.ThisAddIn.gSenders)
                lstSenders.Items.Add(sender);
        }
        //=========================================================
        //=========================================================
        private void chkSendSpecialMessage_CheckedChanged(object sender, EventArgs e)
        {
            // The panel holds the message-column dropdown; PrepareDataIntoStreamBlocks reads the
            // same Checked value to choose between that column and the text box.
            pnlSpecialMessage.Visible = chkSendSpecialMessage.Checked;
        }
        //========================================================
        //========================================================
        private void frmSendMessageText_Load(object sender, EventArgs e)
        {
        }
        //=========================================================
        //=========================================================
        private void SetLayoutMode(Boolean value)
        {
            // One switch for the processing and send controls, turned off while a long step runs.
            chkRemoveFirstRow.Enabled = value;
            chkRemoveNonValidNumbers.Enabled = value;
            btnProccessData.Enabled = value;
            btnRetreveData.Enabled = value;
            btnSendMessages.Enabled = value;
        }
        //============================================
        private void SetLayoutToSendMode(Boolean value)
        {
            if (value)
            {
                // Tag is the state read by btnSendMessages_Click: 1 means sending, so the next
                // click pauses, and 0 means idle. Convert.ToInt32 reads both this int and the
                // designer's string "0".
                txtLog.Clear();
                btnSendMessages.Text = "إيقاف الإرسال ...";
                btnSendMessages.Tag = 1;
                btnSendMessages.BackColor = Color.Red;
                txtLog.Visible = true;
            }
            else
            {
                btnSendMessages.Text = "إرسال الرسائل الأن";
                btnSendMessages.Tag = 0;
                btnSendMessages.BackColor = Color.Green;
                btnSendMessages.Enabled = true;
                txtLog.Visible = false;
            }

            // The data controls are available exactly when sending is not running.
            chkRemoveFirstRow.Enabled = !value;
            chkRemoveNonValidNumbers.Enabled = !value;
            btnProccessData.Enabled = !value;
            btnRetreveData.Enabled = !value;
        }
        //=========================================================
        //=========================================================
        private void btnRetreveData_Click(object sender, EventArgs e)
        {
            txtLog.Visible = false;

            // Buttons stay off during the import; on failure only the import button comes back, so
            // no step can run on an empty grid.
            SetLayoutMode(false);

            if (ImportExcelSheet())
                SetLayoutMode(true);
            else
            {
                MessageBox.Show("لا يوجد بيانات في هذا المستند");
                btnRetreveData.Enabled = true;
            }

            // The count is shown whether or not the import succeeded.
            lblRecordsCount.Text = string.Format("عدد السجلات:{0}", dataGrid.Rows.Count.ToString());
        }

        //=========================================================
        //=========================================================
        private bool isValidMobile(string value)
        {
            // Separators are stripped, then the rest must parse as a long and be at least 7
            // characters long. Example: "012-345 678" becomes "012345678", which has 9 digits and
            // passes; "12345" fails. long.TryParse also accepts a leading sign, so "+201234567"
            // passes.
            value = value.Replace(" ", "");
            value = value.Replace("-", "");
            value = value.Replace("_", "");
            value = value.Replace("/", "");
            value = value.Replace(@"\", "");

            long tempValue = 0;
            if (long.TryParse(value, out tempValue))
            {
                if (value.Length < 7) return false;
                else return true;
            }
            else return false;
        }
        //=======================================================
        //=======================================================
        private void btnProccessData_Click(object sender, EventArgs e)
        {
            if (dataGrid.Rows.Count <= 0)
            {
                MessageBox.Show("لا يوجد بيانات برجاء قم بعمل إستيراد للبيانات");
                return;
            }
            //==========
            if (chkRemoveFirstRow.Checked && !firstRowRemoved)
                if (dataGrid.Rows.Count > 0)
                {
                    ((DataRowView)dataGrid.Rows[0].DataBoundItem).Delete();
                    firstRowRemoved = true;
                }
            //==========
            if (chkRemoveNonValidNumbers.Checked)
            {
                // The check needs a chosen mobile column to read.
                if (lstMobile.SelectedIndex == -1 || lstMobile.Text.Trim().Length <= 0)
                {
                    MessageBox.Show("برجاء تحديد عمود رقم المحمول للغحص");
                    lstMobile.Focus();
                    return;
                }
                //========================
                SetLayoutMode(false);
                string colName = lstMobile.Text;
                string numberValue = "";
                Int32 invalidRecCount = 0;
                DataGridViewRow currRow = new DataGridViewRow();
                // Walks backward so deleting a row does not shift the indexes of rows still to be
                // visited.
                for (int index = dataGrid.Rows.Count - 1; index >= 0; index--)
                {
                    currRow = dataGrid.Rows[index];
                    numberValue = (currRow.Cells[colName].Value == null ? "" : currRow.Cells[colName].Value.ToString());

                    // The placeholder new row is left alone even when its number fails the check.
                    if (isValidMobile(numberValue) == false && currRow.IsNewRow == false)
                    {
                        ((DataRowView)currRow.DataBoundItem).Delete();
                        invalidRecCount++;
                    }
                }
                currRow?.Dispose();

                SetLayoutMode(true);
                // The count covers only this pass.
                lblErrorRecords.Text = string.Format("أرقام خطأ:{0}", invalidRecCount.ToString());
            }
        }

        //======================================================
        //======================================================
        void btnSendMessages_Click(object sender, EventArgs e)
        {
            // After a full send, a click only resets the layout and does not send again.
            if (completedSendSession)
            {
                SetLayoutToSendMode(false);
                pauseMode = false;
                MessageBox.Show("من الواضح أنه تم إرسال الرسائل بشكل كامل،");
                return;
            }
            //================================
            if (Convert.ToInt32(btnSendMessages.Tag) == 1)
            {
                // A click while sending only raises the flag; the stop happens when the reply to
                // the block in flight arrives.
                pauseMode = true;
                btnExportNonSent.Visible = true;
                return;
            }
            else
            {
                // A non-empty queue means resume: the head block is sent again, and Index and the
                // progress bar keep their values.
                if (list.Counts > 0)
                {
                    pauseMode = false;
                    btnExportNonSent.Visible = false;
                    block = list.List()[0];
                    client.Send_Message(Globals.ThisAddIn.gUsername, Globals.ThisAddIn.gPassword, mSender, block.Mobiles, block.Message);
                    SetLayoutToSendMode(true);
                }
                else
                {
                    // A fresh session builds the queue first; if a check fails, nothing is sent.
                    if (!PrepareDataIntoStreamBlocks()) return;
                    //======================================
                    pauseMode = false;
                    btnExportNonSent.Visible = false;
                    txtLog.AppendText("تفاصيل الإرسال .....", Color.Green);
                    //======================================
                    progress.Maximum = list.Counts;
                    // Index 1 marks the first block as in flight; the progress bar runs from 1 up
                    // to the block count.
                    Index = 1;
                    block = list.List()[0];
                    client.Send_Message(Globals.ThisAddIn.gUsername, Globals.ThisAddIn.gPassword, mSender, block.Mobiles, block.Message);
                    progress.Value = Index;

                    SetLayoutToSendMode(true);
                }
            }
        }
        //===================================================================
        private void OnRequestFinish(string key, int status, string response, object renderObject)
        {
            // A pause takes effect only when the reply to the block in flight arrives. A block the
            // gateway accepted leaves the queue; any other stays at its head and is sent again on
            // resume.
            if (pauseMode)
            {
                // Status 0 together with a true Status on the reply object means the gateway
                // accepted the block; the property is read at run time through dynamic.
                if (status == 0 && ((dynamic)renderObject).Status == true)
                {
                    list.RemoveBlocAt(0);
                    Index++;
                    // The session counts as complete when the block just accepted was the last one
                    // queued, and then there is nothing left to export.
                    completedSendSession = list.List().Count == 0;
                    btnExportNonSent.Visible = !completedSendSession;
                }
                SetLayoutToSendMode(false);
                return;
            }
            //=========================================
            if (status != 0)
            {
                // On a transport failure the head block stays queued and is sent again at once;
                // Index does not change, so the progress bar does not move.
                txtLog.AppendText(string.Format("تعذر إرسال الحزمة {0} سيتم إعادة إرسالها ...", Index), Color.Red);
                // reSend..
                block = list.List()[0];
                client.Send_Message(Globals.ThisAddIn.gUsername, Globals.ThisAddIn.gPassword, mSender, block.Mobiles, block.Message);
                progress.Value = Index;
                Application.DoEvents();
            }
            else
            {
                if (((dynamic)renderObject).Status == true)
                {
                    txtLog.AppendText(string.Format("تم إرسال {0} حزمة من أصل {1} ....", Index, BlockCount), Color.Green);
                    //=================
                    if (Index == BlockCount)
                    {
                        //End Of Process
                        progress.Value = Index;
                        // The last accepted block is not removed from the queue, so
                        // completedSendSession is what keeps the next click from sending it again.
                        txtLog.AppendText("تم إرسال جميع الرسائل بنجاح.", Color.Green);
                        SetLayoutToSendMode(false);
                        txtLog.Visible = true;
                        completedSendSession = true;
                        pauseMode = false;
                        btnExportNonSent.Visible = false;
                        MessageBox.Show("تم إرسال جميع الرسائل بنجاح.");
                    }
                    else
                    {
                        //================================
                        list.RemoveBlocAt(0);
                        // Example with 3 blocks: the reply to block 1 (Index 1) removes it, sends
                        // block 2 and makes Index 2; the reply to block 2 sends block 3 and makes
                        // Index 3; the reply to block 3 then matches BlockCount and ends the
                        // session.
                        block = list.List()[0];
                        client.Send_Message(Globals.ThisAddIn.gUsername, Globals.ThisAddIn.gPassword, mSender, block.Mobiles, block.Message);
                        progress.Value = Index;
                        Index++;
                        Application.DoEvents();
                    }
                }
                else
                {
                    // The gateway answered but refused the block: sending stops as in a pause, the
                    // block stays at the head, and a resume sends it again.
                    txtLog.AppendText("هناك خطأ حدث أثناء الإرسال" + response, Color.Red);

                    completedSendSession = false;
                    pauseMode = true;
                    SetLayoutToSendMode(false);
                    txtLog.Visible = true;
                }
            }//Successfully Send            
        }
        //==============================================================
        //==============================================================
        private void btnExportNonSent_Click(object sender, EventArgs e)
        {
            // Only blocks still in the queue are exported. That includes the block that was in
            // flight when sending stopped, unless the gateway accepted it.
            if (list.Counts <= 0) { MessageBox.Show("لا يوجد رسائل فى الطابور"); return; }
            //================================================  

            string[] arryMobiles;
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook = Globals.ThisAddIn.Application.ActiveWorkbook;
            // The new sheet is added to the active workbook; each number gets its own row, with
            // sender, number and message in columns 1 to 3.
            Microsoft.Office.Interop.Excel.Worksheet ExcelSheet = excelWorkbook.Worksheets.Add();
            int counter = 1;

            foreach (ObnoLia.Core.TStreamBlock block in list.List())
            {
                //==========================================
                arryMobiles = block.Mobiles.Split(',');
                //==========================================
                foreach (string mobile in arryMobiles)
                {
                    // Cells is indexed from row 1, so counter is the sheet row. Example: blocks of
                    // 100 and 50 numbers fill rows 1 to 150.
                    Microsoft.Office.Interop.Excel.Range range = ExcelSheet.Rows[1, Type.Missing];
                    range.Cells[counter, 1] = block.Sender;
                    range.Cells[counter, 2] = mobile;
                    range.Cells[counter, 3] = block.Message;
                    counter++;
                }
                //==========================================
            }
            // The queue is left as it is, so sending can still resume after an export.
            MessageBox.Show("تم تصدير الرسائل الغير مرسلة في صفحة جديدة");
        }
    }
}
