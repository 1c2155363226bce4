namespace OutlookAttachmentExtractAddin
{
    partial class Ribbon1
    {
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl3 = this.Factory.CreateRibbonDropDownItem();
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.button1 = this.Factory.CreateRibbonButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.btn_setpath = this.Factory.CreateRibbonButton();
            this.separator2 = this.Factory.CreateRibbonSeparator();
            this.toggleButtonAdvanced = this.Factory.CreateRibbonToggleButton();
            this.toggleButtonAutoExtract = this.Factory.CreateRibbonToggleButton();
            this.separator3 = this.Factory.CreateRibbonSeparator();
            this.comboBoxMailStatus = this.Factory.CreateRibbonComboBox();
            this.groupSupport = this.Factory.CreateRibbonGroup();
            this.btnpaypal = this.Factory.CreateRibbonButton();
            this.buttonFeedback = this.Factory.CreateRibbonButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.group1);
            this.tab1.Groups.Add(this.groupSupport);
            this.tab1.Label = "Attachment Extract";
            // 
            // group1
            // 
            this.group1.Items.Add(this.button1);
            this.group1.Items.Add(this.separator1);
            this.group1.Items.Add(this.btn_setpath);
            this.group1.Items.Add(this.separator2);
            this.group1.Items.Add(this.toggleButtonAdvanced);
            this.group1.Items.Add(this.toggleButtonAutoExtract);
            this.group1.Items.Add(this.separator3);
            this.group1.Items.Add(this.comboBoxMailStatus);
            this.group1.Label = "Attachments";
            // 
            // button1
            // 
            this.button1.Image = global::OutlookAttachmentExtractAddin.Properties.Resources.paperclip_4x;
            this.button1.Label = "Extract";
            this.button1.ShowImage = true;
            this.button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button1_Click);
            // 
            // btn_setpath
            // 
            this.btn_setpath.Image = global::OutlookAttachmentExtractAddin.Properties.Resources.reload_4x;
            this.btn_setpath.Label = "Output Folder";
            this.btn_setpath.ShowImage = true;
            this.btn_setpath.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btn_setpath_Click);
            // 
            // toggleButtonAdvanced
            // 
            this.toggleButtonAdvanced.Label = "Advanced";
            this.toggleButtonAdvanced.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonAdvanced_Click);
            // 
            // toggleButtonAutoExtract
            // 
            this.toggleButtonAutoExtract.Label = "Auto Extract";
            this.toggleButtonAutoExtract.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.toggleButtonAutoExtract_Click);
            // 
            // comboBoxMailStatus
            // 
            ribbonDropDownItemImpl1.Label = "All";
            ribbonDropDownItemImpl2.Label = "Read";
            ribbonDropDownItemImpl3.Label = "Unread";
            this.comboBoxMailStatus.Items.Add(ribbonDropDownItemImpl1);
            this.comboBoxMailStatus.Items.Add(ribbonDropDownItemImpl2);
            this.comboBoxMailStatus.Items.Add(ribbonDropDownItemImpl3);
            this.comboBoxMailStatus.Label = "Mail Status";
            // 
            // groupSupport
            // 
            this.groupSupport.Items.Add(this.btnpaypal);
            this.groupSupport.Items.Add(this.buttonFeedback);
            this.groupSupport.Label = "Support";
            // 
            // btnpaypal
            // 
            this.btnpaypal.Label = "Donate";
            this.btnpaypal.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnpaypal_Click);
            // 
            // buttonFeedback
            // 
            this.buttonFeedback.Label = "Feedback";
            this.buttonFeedback.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonFeedback_Click);
            // 
            // Ribbon1
            // 
            this.RibbonType = "Microsoft.Outlook.Explorer";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
        }

        #endregion
    }

    partial class ThisRibbonCollection
    {
        internal Ribbon1 Ribbon1
        {
            get { return this.GetRibbon<Ribbon1>(); }
        }
    }
}
