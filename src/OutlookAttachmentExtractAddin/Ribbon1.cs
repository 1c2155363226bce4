/*
 * Builds a ribbon group whose main button starts attachment extraction. In advanced mode the
 * button opens Form2; otherwise it checks that the saved path in the settings exists. If the path
 * exists, it packs the mail-status filter into an ArgumentType and hands it to the add-in's shared
 * BackgroundWorker; if not, it opens Form1, the same dialog the set-path button opens. The two
 * remaining buttons open a link in the shell's default handler.
 */
namespace OutlookAttachmentExtractAddin
{
    using Microsoft.Office.Core;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.Office.Interop.Outlook;
    using System.IO;
    using System.Windows.Forms;
    using OutlookAttachmentExtractAddin.Properties;
    using System.Collections.Generic;
    
    public partial class Ribbon1 : RibbonBase
    { 
        private System.ComponentModel.IContainer components;
        internal RibbonGroup group1;
        internal RibbonButton button1;
        internal RibbonButton btn_setpath;
        private FolderBrowserDialog folderBrowserDialog1;
        internal RibbonSeparator separator1;
        internal RibbonToggleButton toggleButtonAdvanced;
        internal RibbonSeparator separator2;
        internal RibbonComboBox comboBoxMailStatus;
        internal RibbonSeparator separator3;
        internal RibbonGroup groupSupport;
        internal RibbonButton btnpaypal;
        internal RibbonToggleButton toggleButtonAutoExtract;
        internal RibbonButton buttonFeedback;

        /// <summary>
        /// The ribbon factory comes from Globals.Factory, which the ThisAddIn constructor sets, so
        /// this ribbon can only be built after the add-in itself.
        /// </summary>
        public Ribbon1()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the status combo box a starting value, so a run started before the user picks
        /// anything still filters on "All".
        /// </summary>
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            this.comboBoxMailStatus.Text = "All";
        }

        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            if (this.toggleButtonAdvanced.Checked)
            {
                using (Form form2 = new Form2())
                    form2.ShowDialog();
            }
            else
            {
                // An empty or missing setting makes Directory.Exists return false, so the user is
                // sent to Form1 instead of starting a run.
                if (Directory.Exists(Settings.Default.savepath))
                {
                    ArgumentType argumentType = new ArgumentType();
                    argumentType.mailstatus = Globals.Ribbons.Ribbon1.comboBoxMailStatus.Text;
                    // This run is started by a click, so autoextract is false, and mailId stays
                    // null because no particular messages are named.
                    argumentType.autoextract = false;
                    // The worker runs on a background thread, so it gets the filter as plain
                    // values rather than reading ribbon controls itself. A click during a run starts
                    // nothing.
                    if (!Globals.ThisAddIn._dirtyWorker.IsBusy)
                        Globals.ThisAddIn._dirtyWorker.RunWorkerAsync(argumentType);
                }
                else
                {
                    using (Form form1 = new Form1())
                        form1.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the same Form1 dialog that the extract button falls back to when the saved path is
        /// not found.
        /// </summary>
        private void btn_setpath_Click(object sender, RibbonControlEventArgs e)
        {
            using (Form form1 = new Form1())
                form1.ShowDialog();
        }

        private void toggleButtonAdvanced_Click(object sender, RibbonControlEventArgs e)
        {

        }

        /// <summary>
        /// Process.Start with a link hands it to the shell's default handler, which is usually the
        /// browser.
        /// </summary>
        private void btnpaypal_Click(object sender, RibbonControlEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_PAYPAL_BUTTON_ID");
        }

        private void toggleButtonAutoExtract_Click(object sender, RibbonControlEventArgs e)
        {

        }

        private void buttonFeedback_Click(object sender, RibbonControlEventArgs e)
        {
            // The mail link opens the default mail client with the subject already filled in.
            System.Diagnostics.Process.Start("mailto:feedback@addin.example?subject=OutlookAttachmentExtractAddin");
        }
    }

    /// <summary>
    /// Carries the settings for one worker run: mailstatus is the combo box text, autoextract says
    /// whether the run was started automatically, and mailId is left null by the manual path shown
    /// here.
    /// </summary>
    public class ArgumentType
    {
        public string mailstatus;
        public bool autoextract;
        public List<string> mailId;
    }
}
