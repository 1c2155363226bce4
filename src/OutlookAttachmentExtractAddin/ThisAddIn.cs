using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using OutlookAttachmentExtractAddin.Properties;
using System.Resources;

using System.Diagnostics;

namespace OutlookAttachmentExtractAddin
{
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObject(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {
        internal BackgroundWorker _dirtyWorker;
        private List<System.Drawing.Image> imageList;
        private bool stopanimation;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            _dirtyWorker = new BackgroundWorker();
            _dirtyWorker.WorkerReportsProgress = true;
            _dirtyWorker.DoWork += new DoWorkEventHandler(dirtyWorker_DoWork);
            _dirtyWorker.ProgressChanged += new ProgressChangedEventHandler(dirtyWorker_ProgressChanged);
            _dirtyWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dirtyWorker_RunWorkerCompleted);

            imageList = new List<System.Drawing.Image> { Resources._7d9da0d8eb_gif_000, Resources._7d9da0d8eb_gif_001, Resources._7d9da0d8eb_gif_002, Resources._7d9da0d8eb_gif_003, Resources._7d9da0d8eb_gif_004, Resources._7d9da0d8eb_gif_005, Resources._7d9da0d8eb_gif_006, Resources._7d9da0d8eb_gif_007 };
            stopanimation = false;

            this.Application.NewMail += new Microsoft.Office.Interop.Outlook.ApplicationEvents_11_NewMailEventHandler(ThisApplication_NewMail);
        }

        protected override object RequestService(Guid serviceGuid)
        {
            if (serviceGuid == typeof(Microsoft.Office.Core.IRibbonExtensibility).GUID)
            {
                return new Ribbon();
            }
            return base.RequestService(serviceGuid);
        }

        public void animateprogress()
        {
            int i = 0;
            do
            {
                Globals.Ribbons.Ribbon1.button1.Image = this.imageList[i++];

                Thread.Sleep(50);
                if (i == 7) i = 0;

            } while (stopanimation);
            Globals.Ribbons.Ribbon1.button1.Image = Resources.paperclip_4x;

          
        }
        private void dirtyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.stopanimation = false;

            Globals.Ribbons.Ribbon1.button1.Enabled = true;
            Globals.Ribbons.Ribbon1.button1.Image = Resources.paperclip_4x;
        }

        private void dirtyWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Globals.Ribbons.Ribbon1.button1.Enabled = false;

            this.stopanimation = true;
            new Thread(this.animateprogress) { IsBackground = true }.Start();
        }

        private void dirtyWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var argument = (ArgumentType)e.Argument;

            this._dirtyWorker.ReportProgress(1);
            Globals.ThisAddIn.Getallattachments(argument.mailstatus,argument.autoextract,argument.mailId);


        }


        void ThisApplication_NewMail()
        {

            
            if ((Globals.Ribbons.Ribbon1.toggleButtonAutoExtract.Checked))
            {
                

                Microsoft.Office.Interop.Outlook.MAPIFolder selectedFolder = this.Application.ActiveExplorer().CurrentFolder;
                ProcessFolderForListView(selectedFolder, "Unread", new ListView(), true,null);

            }
        }



        public Microsoft.Office.Interop.Outlook.MAPIFolder Getselectedfolder()
        {
            return this.Application.ActiveExplorer().CurrentFolder;


        }

        public ListView ProcessFolderForListView(Microsoft.Office.Interop.Outlook.MAPIFolder folder, string mailstatus, ListView lstView, bool savefiles, List<string> mailId)
        {
            foreach (Microsoft.Office.Interop.Outlook.MAPIFolder f in folder.Folders)
            {
                lstView = ProcessFolderForListView(f, mailstatus, lstView, savefiles, mailId);
            }

            Microsoft.Office.Interop.Outlook.Items items = folder.Items;
            Microsoft.Office.Interop.Outlook.MailItem mailItem = null;
            switch (mailstatus)
            {


                case "Read":
                    items = items.Restrict("[Unread] = false");
                    break;
                case "Unread":
                    items = items.Restrict("[Unread] = true");
                    break;

                default:
                    break;
            }
            foreach (var item in items)
            {
                mailItem = item as Microsoft.Office.Interop.Outlook.MailItem;

                if (mailItem != null && mailItem.Attachments.Count > 0)
                {
                    for (int i = 1; i <= mailItem.Attachments.Count; i++)
                    {

                        if (Properties.Settings.Default.extenstion != null && Properties.Settings.Default.extenstion.Count > 0)
                        {
                            foreach (string ex in Properties.Settings.Default.extenstion)
                            {
                                if (Regex.IsMatch(mailItem.Attachments[i].FileName, ex, RegexOptions.IgnoreCase) || mailItem.Attachments[i].FileName.Contains(ex))
                                {
                                    if (savefiles && mailId != null && mailId.Contains(mailItem.EntryID))
                                    {
                                        mailItem.Attachments[i].SaveAsFile(GetAttachmentSavePath(mailItem.Attachments[i].FileName, mailItem.EntryID + "/" + i));

                                    }
                                    else if (savefiles && mailId == null) {

                                        mailItem.Attachments[i].SaveAsFile(GetAttachmentSavePath(mailItem.Attachments[i].FileName, mailItem.EntryID + "/" + i));
                                    }
                                   

                                    lstView.Items.Add(new ListViewItem(new string[] { mailItem.SenderName, mailItem.SenderEmailAddress, mailItem.Subject, Getattachmentsnames(mailItem), mailItem.EntryID }));

                                }
                            }
                        }
                        else
                        {
                            if (savefiles && mailId != null && mailId.Contains(mailItem.EntryID))
                            {
                                mailItem.Attachments[i].SaveAsFile(GetAttachmentSavePath(mailItem.Attachments[i].FileName, mailItem.EntryID + "/" + i));

                            }
                            else if (savefiles && mailId == null)
                            {

                                mailItem.Attachments[i].SaveAsFile(GetAttachmentSavePath(mailItem.Attachments[i].FileName, mailItem.EntryID + "/" + i));
                            }
                          
                            lstView.Items.Add(new ListViewItem(new string[] { mailItem.SenderName, mailItem.SenderEmailAddress, mailItem.Subject, Getattachmentsnames(mailItem), mailItem.EntryID }));

                        }

                    }
                }
            }

            return lstView;
        }

        public string Getattachmentsnames(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            string attachmentsnames = mailItem.Attachments.Cast<Microsoft.Office.Interop.Outlook.Attachment>()
.Aggregate("", (current, attachment) => current + "," + attachment.FileName);

            attachmentsnames = attachmentsnames.Substring(1, attachmentsnames.Length - 1);
            return attachmentsnames;
        }

        // The path each saved attachment got: another attachment of the same name gets a numbered one.
        private static readonly Dictionary<string, string> savedAttachments = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private static string GetAttachmentSavePath(string fileName, string attachmentId)
        {
            string name = Path.GetFileName(fileName);
            if (string.IsNullOrEmpty(name) || name == "." || name == "..")
            {
                throw new IOException("Cannot save attachment with file name '" + fileName + "'.");
            }
            string path = Properties.Settings.Default.savepath + "\\" + name;
            lock (savedAttachments)
            {
                for (int n = 1; savedAttachments.TryGetValue(path, out string owner) && owner != attachmentId; n++)
                {
                    path = Properties.Settings.Default.savepath + "\\" + Path.GetFileNameWithoutExtension(name) + " (" + n + ")" + Path.GetExtension(name);
                }
                savedAttachments[path] = attachmentId;
            }
            return path;
        }
        public void Getallattachments(string mailstatus, bool extractautomatic, List<string> mailId)
        {
            if (Directory.Exists(Properties.Settings.Default.savepath))
            {

                Microsoft.Office.Interop.Outlook.MAPIFolder selectedFolder = this.Application.ActiveExplorer().CurrentFolder;

                try
                {
                    int itemc;
                    if (mailId != null)
                    {
                        var lstview = ProcessFolderForListView(selectedFolder, mailstatus, new ListView(), true, mailId);
                        itemc = lstview.Items.Cast<ListViewItem>().Count(row => mailId.Contains(row.SubItems[4].Text));
                    } else
                    {
                        var lstview = ProcessFolderForListView(selectedFolder, mailstatus, new ListView(), true, null);

                        itemc = lstview.Items.Count;
                    }
                   
                    if (!extractautomatic)
                    {
                        this.stopanimation = false;
                        MessageBox.Show(itemc + " files sucessfully saved at " + Properties.Settings.Default.savepath + " directory!" + Environment.NewLine + "In case of regular expression usage, possible duplicate matches!", "Done", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                    }




                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                    string error = ex.Message.Length >= 11 ? ex.Message.Substring(0, 11) : ex.Message;
                    if (error == "Cannot save")
                    {
                        MessageBox.Show("Create Folder " + Properties.Settings.Default.savepath);

                    }

                }


            }
            else
            {

                try
                {
                    Directory.CreateDirectory(Properties.Settings.Default.savepath);
                   Getallattachments(mailstatus, extractautomatic, mailId);

                }
                catch (Exception)
                {

                    MessageBox.Show("Output Directory not set!", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    using (Form f1 = new Form1())
                        f1.ShowDialog();
                }
           


            }

        }
        private void buttonOne_Click(Microsoft.Office.Core.CommandBarButton ctrl, ref bool cancel)
        {
            MessageBox.Show("You clicked: " + ctrl.Caption, "Custom Menu", MessageBoxButtons.OK);
        }


        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        
        #region VSTO生成的代码

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion 

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            this.Application = this.GetHostItem<Microsoft.Office.Interop.Outlook.Application>(typeof(Microsoft.Office.Interop.Outlook.Application), "Application");
            Globals.ThisAddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void InitializeDataBindings()
        {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeCachedData()
        {
            if (this.DataHost == null)
            {
                return;
            }
            if (((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).IsCacheInitialized)
            {
                ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).FillCachedData(this);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeData()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void BindToData()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerNonUserCode]
        private void StartCaching(string MemberName)
        {
            ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).StartCaching(this, MemberName);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerNonUserCode]
        private void StopCaching(string MemberName)
        {
            ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).StopCaching(this, MemberName);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerNonUserCode]
        private bool IsCached(string MemberName)
        {
            return ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).IsCached(this, MemberName);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void BeginInitialization()
        {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void EndInitialization()
        {
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeControls()
        {
            this.CustomTaskPanes = Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeComponents()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerNonUserCode]
        private bool NeedsFill(string MemberName)
        {
            return ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).NeedsFill(this, MemberName);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void OnShutdown()
        {
            this.CustomTaskPanes.Dispose();
            base.OnShutdown();
        }
    }
}
