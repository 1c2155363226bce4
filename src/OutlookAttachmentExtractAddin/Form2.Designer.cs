namespace OutlookAttachmentExtractAddin
{
    partial class Form2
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
            this.listViewMails = new System.Windows.Forms.ListView();
            this.columnHeaderSender = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderAddress = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderSubject = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderAttachments = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderEntryID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.buttonExtract = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewMails
            // 
            this.listViewMails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewMails.CheckBoxes = true;
            this.listViewMails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSender,
            this.columnHeaderAddress,
            this.columnHeaderSubject,
            this.columnHeaderAttachments,
            this.columnHeaderEntryID});
            this.listViewMails.FullRowSelect = true;
            this.listViewMails.Location = new System.Drawing.Point(12, 12);
            this.listViewMails.Name = "listViewMails";
            this.listViewMails.Size = new System.Drawing.Size(660, 308);
            this.listViewMails.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSender
            // 
            this.columnHeaderSender.Text = "Sender";
            this.columnHeaderSender.Width = 120;
            // 
            // columnHeaderAddress
            // 
            this.columnHeaderAddress.Text = "Address";
            this.columnHeaderAddress.Width = 140;
            // 
            // columnHeaderSubject
            // 
            this.columnHeaderSubject.Text = "Subject";
            this.columnHeaderSubject.Width = 160;
            // 
            // columnHeaderAttachments
            // 
            this.columnHeaderAttachments.Text = "Attachments";
            this.columnHeaderAttachments.Width = 140;
            // 
            // columnHeaderEntryID
            // 
            this.columnHeaderEntryID.Text = "EntryID";
            // 
            // buttonExtract
            // 
            this.buttonExtract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExtract.Location = new System.Drawing.Point(597, 326);
            this.buttonExtract.Name = "buttonExtract";
            this.buttonExtract.Size = new System.Drawing.Size(75, 23);
            this.buttonExtract.TabIndex = 1;
            this.buttonExtract.Text = "Extract";
            this.buttonExtract.Click += new System.EventHandler(this.buttonExtract_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.buttonExtract);
            this.Controls.Add(this.listViewMails);
            this.Name = "Form2";
            this.Text = "Advanced Extract";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listViewMails;
        private System.Windows.Forms.ColumnHeader columnHeaderSender;
        private System.Windows.Forms.ColumnHeader columnHeaderAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderSubject;
        private System.Windows.Forms.ColumnHeader columnHeaderAttachments;
        private System.Windows.Forms.ColumnHeader columnHeaderEntryID;
        private System.Windows.Forms.Button buttonExtract;
    }
}
