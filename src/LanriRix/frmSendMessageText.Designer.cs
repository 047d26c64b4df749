namespace LanriRix
{
    partial class frmSendMessageText
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSendMessageText));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblServiceBalance = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRecordsCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblErrorRecords = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpMainGroup = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlMessageFields = new System.Windows.Forms.Panel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlSpecialMessage = new System.Windows.Forms.Panel();
            this.lstMessage = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkSendSpecialMessage = new System.Windows.Forms.CheckBox();
            this.lstMobile = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstSenders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grpButtons = new System.Windows.Forms.GroupBox();
            this.btnSendMessages = new System.Windows.Forms.Button();
            this.btnExportNonSent = new System.Windows.Forms.Button();
            this.btnRetreveData = new System.Windows.Forms.Button();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.btnProccessData = new System.Windows.Forms.Button();
            this.chkRemoveNonValidNumbers = new System.Windows.Forms.CheckBox();
            this.chkRemoveFirstRow = new System.Windows.Forms.CheckBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.statusStrip1.SuspendLayout();
            this.grpMainGroup.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlMessageFields.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlSpecialMessage.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grpButtons.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblServiceBalance,
            this.lblRecordsCount,
            this.lblErrorRecords});
            this.statusStrip1.Location = new System.Drawing.Point(5, 492);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(938, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblServiceBalance
            // 
            this.lblServiceBalance.Name = "lblServiceBalance";
            this.lblServiceBalance.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblServiceBalance.Size = new System.Drawing.Size(100, 17);
            this.lblServiceBalance.Text = "الرصيد الحالي:0";
            // 
            // lblRecordsCount
            // 
            this.lblRecordsCount.Name = "lblRecordsCount";
            this.lblRecordsCount.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblRecordsCount.Size = new System.Drawing.Size(93, 17);
            this.lblRecordsCount.Text = "عدد السجلات:0";
            // 
            // lblErrorRecords
            // 
            this.lblErrorRecords.Name = "lblErrorRecords";
            this.lblErrorRecords.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblErrorRecords.Size = new System.Drawing.Size(79, 17);
            this.lblErrorRecords.Text = "أرقام خطأ:0";
            // 
            // grpMainGroup
            // 
            this.grpMainGroup.Controls.Add(this.panel2);
            this.grpMainGroup.Controls.Add(this.splitter1);
            this.grpMainGroup.Controls.Add(this.panel1);
            this.grpMainGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMainGroup.Location = new System.Drawing.Point(5, 5);
            this.grpMainGroup.Margin = new System.Windows.Forms.Padding(50);
            this.grpMainGroup.Name = "grpMainGroup";
            this.grpMainGroup.Padding = new System.Windows.Forms.Padding(10);
            this.grpMainGroup.Size = new System.Drawing.Size(938, 487);
            this.grpMainGroup.TabIndex = 1;
            this.grpMainGroup.TabStop = false;
            this.grpMainGroup.Text = "إعداد إرسائل الرسائل";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtLog);
            this.panel2.Controls.Add(this.dataGrid);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(10, 349);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(918, 128);
            this.panel2.TabIndex = 2;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(918, 128);
            this.txtLog.TabIndex = 15;
            this.txtLog.Text = "";
            this.txtLog.Visible = false;
            // 
            // dataGrid
            // 
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ShowEditingIcon = false;
            this.dataGrid.Size = new System.Drawing.Size(918, 128);
            this.dataGrid.TabIndex = 14;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(10, 346);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(918, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlMessageFields);
            this.panel1.Controls.Add(this.splitter3);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(918, 323);
            this.panel1.TabIndex = 0;
            // 
            // pnlMessageFields
            // 
            this.pnlMessageFields.Controls.Add(this.pnlMessage);
            this.pnlMessageFields.Controls.Add(this.pnlSpecialMessage);
            this.pnlMessageFields.Controls.Add(this.chkSendSpecialMessage);
            this.pnlMessageFields.Controls.Add(this.lstMobile);
            this.pnlMessageFields.Controls.Add(this.label2);
            this.pnlMessageFields.Controls.Add(this.lstSenders);
            this.pnlMessageFields.Controls.Add(this.label1);
            this.pnlMessageFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessageFields.Location = new System.Drawing.Point(206, 0);
            this.pnlMessageFields.Name = "pnlMessageFields";
            this.pnlMessageFields.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMessageFields.Size = new System.Drawing.Size(712, 323);
            this.pnlMessageFields.TabIndex = 5;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.txtMessage);
            this.pnlMessage.Controls.Add(this.label4);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessage.Location = new System.Drawing.Point(10, 189);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMessage.Size = new System.Drawing.Size(692, 124);
            this.pnlMessage.TabIndex = 16;
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Location = new System.Drawing.Point(10, 35);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(672, 79);
            this.txtMessage.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label4.Location = new System.Drawing.Point(10, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(672, 25);
            this.label4.TabIndex = 10;
            this.label4.Text = "نص الرسالة";
            // 
            // pnlSpecialMessage
            // 
            this.pnlSpecialMessage.Controls.Add(this.lstMessage);
            this.pnlSpecialMessage.Controls.Add(this.label3);
            this.pnlSpecialMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpecialMessage.Location = new System.Drawing.Point(10, 125);
            this.pnlSpecialMessage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSpecialMessage.Name = "pnlSpecialMessage";
            this.pnlSpecialMessage.Padding = new System.Windows.Forms.Padding(10);
            this.pnlSpecialMessage.Size = new System.Drawing.Size(692, 64);
            this.pnlSpecialMessage.TabIndex = 15;
            this.pnlSpecialMessage.Visible = false;
            // 
            // lstMessage
            // 
            this.lstMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstMessage.FormattingEnabled = true;
            this.lstMessage.Location = new System.Drawing.Point(10, 36);
            this.lstMessage.Name = "lstMessage";
            this.lstMessage.Size = new System.Drawing.Size(672, 21);
            this.lstMessage.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(672, 26);
            this.label3.TabIndex = 4;
            this.label3.Text = "عمود نص الرسالة";
            // 
            // chkSendSpecialMessage
            // 
            this.chkSendSpecialMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkSendSpecialMessage.Font = new System.Drawing.Font("Tahoma", 10F);
            this.chkSendSpecialMessage.Location = new System.Drawing.Point(10, 102);
            this.chkSendSpecialMessage.Margin = new System.Windows.Forms.Padding(0);
            this.chkSendSpecialMessage.Name = "chkSendSpecialMessage";
            this.chkSendSpecialMessage.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.chkSendSpecialMessage.Size = new System.Drawing.Size(692, 23);
            this.chkSendSpecialMessage.TabIndex = 14;
            this.chkSendSpecialMessage.Text = "إرسال نص خاص";
            this.chkSendSpecialMessage.UseVisualStyleBackColor = true;
            this.chkSendSpecialMessage.Visible = false;
            this.chkSendSpecialMessage.CheckedChanged += new System.EventHandler(this.chkSendSpecialMessage_CheckedChanged);
            // 
            // lstMobile
            // 
            this.lstMobile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstMobile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstMobile.FormattingEnabled = true;
            this.lstMobile.Location = new System.Drawing.Point(10, 81);
            this.lstMobile.Name = "lstMobile";
            this.lstMobile.Size = new System.Drawing.Size(692, 21);
            this.lstMobile.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label2.Location = new System.Drawing.Point(10, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(692, 25);
            this.label2.TabIndex = 11;
            this.label2.Text = "عمود رقم المحمول";
            // 
            // lstSenders
            // 
            this.lstSenders.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstSenders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSenders.FormattingEnabled = true;
            this.lstSenders.Location = new System.Drawing.Point(10, 35);
            this.lstSenders.Name = "lstSenders";
            this.lstSenders.Size = new System.Drawing.Size(692, 21);
            this.lstSenders.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(1);
            this.label1.Size = new System.Drawing.Size(692, 25);
            this.label1.TabIndex = 10;
            this.label1.Text = "إسم المرسل";
            // 
            // splitter3
            // 
            this.splitter3.Location = new System.Drawing.Point(203, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 323);
            this.splitter3.TabIndex = 4;
            this.splitter3.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grpButtons);
            this.panel4.Controls.Add(this.grpOptions);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(3, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(5);
            this.panel4.Size = new System.Drawing.Size(200, 323);
            this.panel4.TabIndex = 3;
            // 
            // grpButtons
            // 
            this.grpButtons.Controls.Add(this.btnSendMessages);
            this.grpButtons.Controls.Add(this.btnExportNonSent);
            this.grpButtons.Controls.Add(this.btnRetreveData);
            this.grpButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpButtons.Location = new System.Drawing.Point(5, 102);
            this.grpButtons.Name = "grpButtons";
            this.grpButtons.Padding = new System.Windows.Forms.Padding(10);
            this.grpButtons.Size = new System.Drawing.Size(190, 188);
            this.grpButtons.TabIndex = 2;
            this.grpButtons.TabStop = false;
            this.grpButtons.Text = "خيارات الإرسال";
            // 
            // btnSendMessages
            // 
            this.btnSendMessages.BackColor = System.Drawing.Color.Green;
            this.btnSendMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMessages.Enabled = false;
            this.btnSendMessages.ForeColor = System.Drawing.Color.White;
            this.btnSendMessages.Location = new System.Drawing.Point(10, 50);
            this.btnSendMessages.Name = "btnSendMessages";
            this.btnSendMessages.Size = new System.Drawing.Size(170, 102);
            this.btnSendMessages.TabIndex = 6;
            this.btnSendMessages.Tag = "0";
            this.btnSendMessages.Text = "إرسال الرسائل الأن";
            this.btnSendMessages.UseVisualStyleBackColor = false;
            this.btnSendMessages.Click += new System.EventHandler(this.btnSendMessages_Click);
            // 
            // btnExportNonSent
            // 
            this.btnExportNonSent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnExportNonSent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnExportNonSent.ForeColor = System.Drawing.Color.White;
            this.btnExportNonSent.Location = new System.Drawing.Point(10, 152);
            this.btnExportNonSent.Name = "btnExportNonSent";
            this.btnExportNonSent.Size = new System.Drawing.Size(170, 26);
            this.btnExportNonSent.TabIndex = 5;
            this.btnExportNonSent.Text = "تصدير الرسائل التي توقفت";
            this.btnExportNonSent.UseVisualStyleBackColor = false;
            this.btnExportNonSent.Visible = false;
            this.btnExportNonSent.Click += new System.EventHandler(this.btnExportNonSent_Click);
            // 
            // btnRetreveData
            // 
            this.btnRetreveData.BackColor = System.Drawing.Color.Teal;
            this.btnRetreveData.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRetreveData.ForeColor = System.Drawing.Color.White;
            this.btnRetreveData.Location = new System.Drawing.Point(10, 23);
            this.btnRetreveData.Name = "btnRetreveData";
            this.btnRetreveData.Size = new System.Drawing.Size(170, 27);
            this.btnRetreveData.TabIndex = 0;
            this.btnRetreveData.Text = "إستيراد البيانات";
            this.btnRetreveData.UseVisualStyleBackColor = false;
            this.btnRetreveData.Click += new System.EventHandler(this.btnRetreveData_Click);
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.btnProccessData);
            this.grpOptions.Controls.Add(this.chkRemoveNonValidNumbers);
            this.grpOptions.Controls.Add(this.chkRemoveFirstRow);
            this.grpOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOptions.Location = new System.Drawing.Point(5, 5);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Padding = new System.Windows.Forms.Padding(5);
            this.grpOptions.Size = new System.Drawing.Size(190, 97);
            this.grpOptions.TabIndex = 1;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "خيارات عرض البيانات";
            // 
            // btnProccessData
            // 
            this.btnProccessData.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnProccessData.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProccessData.Enabled = false;
            this.btnProccessData.ForeColor = System.Drawing.Color.White;
            this.btnProccessData.Location = new System.Drawing.Point(5, 63);
            this.btnProccessData.Name = "btnProccessData";
            this.btnProccessData.Size = new System.Drawing.Size(180, 27);
            this.btnProccessData.TabIndex = 3;
            this.btnProccessData.Text = "معالجة البيانات";
            this.btnProccessData.UseVisualStyleBackColor = false;
            this.btnProccessData.Click += new System.EventHandler(this.btnProccessData_Click);
            // 
            // chkRemoveNonValidNumbers
            // 
            this.chkRemoveNonValidNumbers.AutoSize = true;
            this.chkRemoveNonValidNumbers.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkRemoveNonValidNumbers.Enabled = false;
            this.chkRemoveNonValidNumbers.Location = new System.Drawing.Point(5, 39);
            this.chkRemoveNonValidNumbers.Name = "chkRemoveNonValidNumbers";
            this.chkRemoveNonValidNumbers.Padding = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.chkRemoveNonValidNumbers.Size = new System.Drawing.Size(180, 24);
            this.chkRemoveNonValidNumbers.TabIndex = 2;
            this.chkRemoveNonValidNumbers.Text = "إستبعاد الأرقام الغير صحيحة";
            this.chkRemoveNonValidNumbers.UseVisualStyleBackColor = true;
            // 
            // chkRemoveFirstRow
            // 
            this.chkRemoveFirstRow.AutoSize = true;
            this.chkRemoveFirstRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkRemoveFirstRow.Enabled = false;
            this.chkRemoveFirstRow.Location = new System.Drawing.Point(5, 18);
            this.chkRemoveFirstRow.Name = "chkRemoveFirstRow";
            this.chkRemoveFirstRow.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.chkRemoveFirstRow.Size = new System.Drawing.Size(180, 21);
            this.chkRemoveFirstRow.TabIndex = 1;
            this.chkRemoveFirstRow.Text = "مسح السطر الاول من البيانات";
            this.chkRemoveFirstRow.UseVisualStyleBackColor = true;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 323);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // progress
            // 
            this.progress.Dock = System.Windows.Forms.DockStyle.Top;
            this.progress.Location = new System.Drawing.Point(5, 5);
            this.progress.Minimum = 1;
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(938, 3);
            this.progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progress.TabIndex = 3;
            this.progress.Value = 1;
            this.progress.Visible = false;
            // 
            // frmSendMessageText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 519);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.grpMainGroup);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSendMessageText";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "إرسال الرسائل";
            this.Load += new System.EventHandler(this.frmSendMessageText_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grpMainGroup.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlMessageFields.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            this.pnlSpecialMessage.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.grpButtons.ResumeLayout(false);
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.GroupBox grpMainGroup;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlMessageFields;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.ComboBox lstMobile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox lstSenders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSpecialMessage;
        private System.Windows.Forms.ComboBox lstMessage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkSendSpecialMessage;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.CheckBox chkRemoveNonValidNumbers;
        private System.Windows.Forms.CheckBox chkRemoveFirstRow;
        private System.Windows.Forms.GroupBox grpButtons;
        private System.Windows.Forms.Button btnRetreveData;
        private System.Windows.Forms.ToolStripStatusLabel lblRecordsCount;
        private System.Windows.Forms.ToolStripStatusLabel lblServiceBalance;
        private System.Windows.Forms.ToolStripStatusLabel lblErrorRecords;
        private System.Windows.Forms.Button btnProccessData;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Button btnSendMessages;
        private System.Windows.Forms.Button btnExportNonSent;
    }
}
