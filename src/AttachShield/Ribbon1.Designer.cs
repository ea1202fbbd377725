namespace AttachShield
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Ribbon1()
        {
            this.InitializeComponent();
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Microsoft.Office.Tools.Ribbon.RibbonDialogLauncher ribbonDialogLauncherImpl1 = new Microsoft.Office.Tools.Ribbon.RibbonDialogLauncher();
            this.tab1 = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.AttachShield = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.toggleButton1 = new Microsoft.Office.Tools.Ribbon.RibbonToggleButton();
            this.toggleButton2 = new Microsoft.Office.Tools.Ribbon.RibbonToggleButton();
            this.tab1.SuspendLayout();
            this.AttachShield.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.ControlId.OfficeId = "TabNewMailMessage";
            this.tab1.Groups.Add(this.AttachShield);
            this.tab1.Label = "TabNewMailMessage";
            this.tab1.Name = "tab1";
            // 
            // AttachShield
            // 
            this.AttachShield.DialogLauncher = ribbonDialogLauncherImpl1;
            this.AttachShield.Items.Add(this.toggleButton1);
            this.AttachShield.Items.Add(this.toggleButton2);
            this.AttachShield.Label = "AttachShield";
            this.AttachShield.Name = "AttachShield";
            this.AttachShield.DialogLauncherClick += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DialogLauncherClick);
            // 
            // toggleButton1
            // 
            this.toggleButton1.Image = global::RibbonAddin1.Properties.Resources.Lock;
            this.toggleButton1.Label = "Encrypt Attachments";
            this.toggleButton1.Name = "toggleButton1";
            this.toggleButton1.ShowImage = true;
            this.toggleButton1.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.toggleButton1_Click);
            // 
            // toggleButton2
            // 
            this.toggleButton2.Label = "Encryption Settings";
            this.toggleButton2.Name = "toggleButton2";
            this.toggleButton2.OfficeImageId = "BlogPublish";
            this.toggleButton2.ShowImage = true;
            this.toggleButton2.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.toggleButton2_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Outlook.Mail.Compose";
            this.Tabs.Add(this.tab1);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.Ribbon1_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.AttachShield.ResumeLayout(false);
            this.AttachShield.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup AttachShield;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButton1;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton toggleButton2;
    }
}
