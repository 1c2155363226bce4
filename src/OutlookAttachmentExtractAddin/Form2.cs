using System;
using System.Linq;
using System.Windows.Forms;

namespace OutlookAttachmentExtractAddin
{
    /// <summary>
    /// Lists the mails of the current folder, and extracts the attachments of the checked ones.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
            Globals.ThisAddIn.ProcessFolderForListView(Globals.ThisAddIn.Getselectedfolder(), Globals.Ribbons.Ribbon1.comboBoxMailStatus.Text, listViewMails, false, null);
        }

        private void buttonExtract_Click(object sender, EventArgs e)
        {
            ArgumentType argumentType = new ArgumentType();
            argumentType.mailstatus = Globals.Ribbons.Ribbon1.comboBoxMailStatus.Text;
            argumentType.autoextract = false;
            // A mail has a row for each attachment, so its EntryID may be checked more than once.
            argumentType.mailId = listViewMails.CheckedItems.Cast<ListViewItem>().Select(item => item.SubItems[4].Text).Distinct().ToList();
            if (!Globals.ThisAddIn._dirtyWorker.IsBusy)
                Globals.ThisAddIn._dirtyWorker.RunWorkerAsync(argumentType);
            Close();
        }
    }
}
