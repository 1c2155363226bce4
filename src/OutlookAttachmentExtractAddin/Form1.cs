/*
 * Loads the saved output folder and extension list into the text boxes, and on Save writes the
 * edited values back to the user settings and persists them with Settings.Default.Save before
 * closing.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using OutlookAttachmentExtractAddin.Properties;

namespace OutlookAttachmentExtractAddin
{
    /// <summary>
    /// Sets the output folder and the extension list (one entry a line) that the extraction reads.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            textBoxPath.Text = Settings.Default.savepath;
            // A null collection leaves the extensions box empty.
            if (Settings.Default.extenstion != null)
            {
                textBoxExtensions.Lines = Settings.Default.extenstion.Cast<string>().ToArray();
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder typed in the box.
            folderBrowserDialog1.SelectedPath = textBoxPath.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            StringCollection extensions = new StringCollection();
            // Surrounding spaces and blank lines are dropped, so the lines "  .pdf", "" and "zip"
            // store ".pdf" and "zip". An empty box stores an empty collection, not null.
            extensions.AddRange(textBoxExtensions.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToArray());
            Settings.Default.savepath = textBoxPath.Text;
            Settings.Default.extenstion = extensions;
            Settings.Default.Save();
            Close();
        }
    }
}
