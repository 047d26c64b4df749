namespace LanriRix
{
    partial class BelnetecRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        public BelnetecRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabBelnetec = this.Factory.CreateRibbonTab();
            this.grpLogin = this.Factory.CreateRibbonGroup();
            this.btnLogin = this.Factory.CreateRibbonButton();
            this.grpSendMessages = this.Factory.CreateRibbonGroup();
            this.btnSend = this.Factory.CreateRibbonButton();
            this.btnUpdateBalance = this.Factory.CreateRibbonButton();
            this.btnLogout = this.Factory.CreateRibbonButton();
            this.lblName = this.Factory.CreateRibbonLabel();
            this.lblBalance = this.Factory.CreateRibbonLabel();
            this.grpArchive = this.Factory.CreateRibbonGroup();
            this.btntodayArchive = this.Factory.CreateRibbonButton();
            this.btnThisMonthArchive = this.Factory.CreateRibbonButton();
            this.btnCustomeArchive = this.Factory.CreateRibbonButton();
            this.grpHelp = this.Factory.CreateRibbonGroup();
            this.btnServiceSite2 = this.Factory.CreateRibbonButton();
            this.tabBelnetec.SuspendLayout();
            this.grpLogin.SuspendLayout();
            this.grpSendMessages.SuspendLayout();
            this.grpArchive.SuspendLayout();
            this.grpHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBelnetec
            // 
            this.tabBelnetec.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tabBelnetec.Groups.Add(this.grpLogin);
            this.tabBelnetec.Groups.Add(this.grpSendMessages);
            this.tabBelnetec.Groups.Add(this.grpArchive);
            this.tabBelnetec.Groups.Add(this.grpHelp);
            this.tabBelnetec.Label = "خدمة الرسائل القصيرة LANTEBEX";
            this.tabBelnetec.Name = "tabBelnetec";
            // 
            // grpLogin
            // 
            this.grpLogin.Items.Add(this.btnLogin);
            this.grpLogin.Label = "تسجيل الدخول";
            this.grpLogin.Name = "grpLogin";
            // 
            // btnLogin
            // 
            this.btnLogin.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLogin.Description = "تسجيل الدخول على حسابك";
            this.btnLogin.Image = global::LanriRix.Properties.Resources.key;
            this.btnLogin.Label = "تسجيل الدخول";
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.ScreenTip = "تسجيل دخول بحسابك على خدمة الرسائل";
            this.btnLogin.ShowImage = true;
            this.btnLogin.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnLogin_Click);
            // 
            // grpSendMessages
            // 
            this.grpSendMessages.Items.Add(this.btnSend);
            this.grpSendMessages.Items.Add(this.btnUpdateBalance);
            this.grpSendMessages.Items.Add(this.btnLogout);
            this.grpSendMessages.Items.Add(this.lblName);
            this.grpSendMessages.Items.Add(this.lblBalance);
            this.grpSendMessages.Label = "إرسال الرسائل";
            this.grpSendMessages.Name = "grpSendMessages";
            this.grpSendMessages.Visible = false;
            // 
            // btnSend
            // 
            this.btnSend.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSend.Description = "إرسال الرسائل";
            this.btnSend.Image = global::LanriRix.Properties.Resources.email1;
            this.btnSend.Label = "إرسال الرسائل";
            this.btnSend.Name = "btnSend";
            this.btnSend.ShowImage = true;
            this.btnSend.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSend_Click);
            // 
            // btnUpdateBalance
            // 
            this.btnUpdateBalance.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnUpdateBalance.Description = "تحديث رصيد حسابك";
            this.btnUpdateBalance.Image = global::LanriRix.Properties.Resources.refresh;
            this.btnUpdateBalance.Label = "تحديث الرصيد";
            this.btnUpdateBalance.Name = "btnUpdateBalance";
            this.btnUpdateBalance.ShowImage = true;
            this.btnUpdateBalance.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnUpdateBalance_Click);
            // 
            // btnLogout
            // 
            this.btnLogout.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLogout.Description = "تسجيل خروح من الخدمة";
            this.btnLogout.Image = global::LanriRix.Properties.Resources.power;
            this.btnLogout.Label = "تسجيل خروج";
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.ShowImage = true;
            this.btnLogout.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnLogout_Click);
            // 
            // lblName
            // 
            this.lblName.Label = "الحساب";
            this.lblName.Name = "lblName";
            // 
            // lblBalance
            // 
            this.lblBalance.Label = "الرصيد";
            this.lblBalance.Name = "lblBalance";
            // 
            // grpArchive
            // 
            this.grpArchive.Items.Add(this.btntodayArchive);
            this.grpArchive.Items.Add(this.btnThisMonthArchive);
            this.grpArchive.Items.Add(this.btnCustomeArchive);
            this.grpArchive.Label = "أرشيف الرسائل";
            this.grpArchive.Name = "grpArchive";
            this.grpArchive.Visible = false;
            // 
            // btntodayArchive
            // 
            this.btntodayArchive.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btntodayArchive.Enabled = false;
            this.btntodayArchive.Image = global::LanriRix.Properties.Resources.charts;
            this.btntodayArchive.Label = "أرشيف اليوم";
            this.btntodayArchive.Name = "btntodayArchive";
            this.btntodayArchive.ShowImage = true;
            // 
            // btnThisMonthArchive
            // 
            this.btnThisMonthArchive.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnThisMonthArchive.Image = global::LanriRix.Properties.Resources.charts011;
            this.btnThisMonthArchive.Label = "أرشيف هذا الشهر";
            this.btnThisMonthArchive.Name = "btnThisMonthArchive";
            this.btnThisMonthArchive.ShowImage = true;
            this.btnThisMonthArchive.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnThisMonthArchive_Click);
            // 
            // btnCustomeArchive
            // 
            this.btnCustomeArchive.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnCustomeArchive.Enabled = false;
            this.btnCustomeArchive.Image = global::LanriRix.Properties.Resources.clock_01;
            this.btnCustomeArchive.Label = "أرشيف مخصص ...";
            this.btnCustomeArchive.Name = "btnCustomeArchive";
            this.btnCustomeArchive.ShowImage = true;
            // 
            // grpHelp
            // 
            this.grpHelp.Items.Add(this.btnServiceSite2);
            this.grpHelp.Label = "عن الخدمة";
            this.grpHelp.Name = "grpHelp";
            // 
            // btnServiceSite2
            // 
            this.btnServiceSite2.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnServiceSite2.Image = global::LanriRix.Properties.Resources.earth;
            this.btnServiceSite2.Label = "موقع الرسائل القصيرة";
            this.btnServiceSite2.Name = "btnServiceSite2";
            this.btnServiceSite2.ShowImage = true;
            this.btnServiceSite2.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnServiceSite2_Click);
            // 
            // BelnetecRibbon
            // 
            this.Name = "BelnetecRibbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tabBelnetec);
            this.Close += new System.EventHandler(this.BelnetecRibbon_Close);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.BelnetecRibbon_Load);
            this.tabBelnetec.ResumeLayout(false);
            this.tabBelnetec.PerformLayout();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            this.grpSendMessages.ResumeLayout(false);
            this.grpSendMessages.PerformLayout();
            this.grpArchive.ResumeLayout(false);
            this.grpArchive.PerformLayout();
            this.grpHelp.ResumeLayout(false);
            this.grpHelp.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabBelnetec;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lblName;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lblBalance;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpSendMessages;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpHelp;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpArchive;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSend;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnUpdateBalance;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnLogout;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btntodayArchive;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnThisMonthArchive;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCustomeArchive;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnServiceSite2;
    }
}
