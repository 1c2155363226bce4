using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using OutlookAttachmentExtractAddin.Properties;
using OutlookHost;
using OutlookHost.Outlook;
using Xunit;

namespace OutlookAttachmentExtractAddin.Tests
{
    /// <summary>
    /// Loads the add-in once, as the host does, over a Maildir of three mails: one read, one unread
    /// in new/, one read in a subfolder, whose notes.txt the first mail has too.
    /// </summary>
    public class AddInFixture
    {
        /// <summary>
        /// A fresh name per run, so runs never share mail or output files.
        /// </summary>
        public readonly string Maildir = Path.Combine(Path.GetTempPath(), "addin-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string Output;
        public readonly Host Host;

        public AddInFixture()
        {
            Output = Path.Combine(Maildir, "output");
            // The Maildir suffix ":2,S" marks a mail as seen, so 1001 and 2001 count as read,
            // while 1002 in new/ counts as unread; the listed entry id is the name before the
            // colon.
            Mail(Path.Combine(Maildir, "cur", "1001.test:2,S"), "Alice <alice@example.org>", "report.pdf", "notes.txt");
            Mail(Path.Combine(Maildir, "new", "1002.test"), "Bob <bob@example.org>", "photo.png");
            // The "$" in this name lets the extension test tell a regex match from a substring
            // match. The second notes.txt forces the name clash that quick extract resolves as
            // "notes (1).txt".
            Mail(Path.Combine(Maildir, "Sub", "cur", "2001.test:2,S"), "Eve <eve@example.org>", "price$list.txt", "notes.txt");
            // Set before the Host is constructed, so anything the add-in reads while loading
            // already sees the output folder and no extension filter.
            Settings.Default.savepath = Output;
            Settings.Default.extenstion = null;
            Host = new Host(Maildir);
        }

        public static void Mail(string path, string from, params string[] attachments)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Builds a minimal multipart message with boundary "b": a text part, then one
            // octet-stream part per attachment whose body is "content of " plus its name.
            var text = new StringBuilder("From: " + from + "\r\nSubject: Files\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=b\r\n\r\n--b\r\nContent-Type: text/plain\r\n\r\nHello\r\n");
            foreach (string name in attachments)
                text.Append("--b\r\nContent-Type: application/octet-stream\r\nContent-Disposition: attachment; filename=\"" + name + "\"\r\n\r\ncontent of " + name + "\r\n");
            File.WriteAllText(path, text.Append("--b--\r\n").ToString());
        }
    }

    public class AddInTests : IClassFixture<AddInFixture>
    {
        private readonly AddInFixture fixture;

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and undoes
        /// setting changes that earlier tests made.
        /// </summary>
        public AddInTests(AddInFixture fixture)
        {
            this.fixture = fixture;
            Settings.Default.savepath = fixture.Output;
            // Clearing the extension list means no filter applies, so every attachment counts.
            Settings.Default.extenstion = null;
            if (Directory.Exists(fixture.Output))
                Directory.Delete(fixture.Output, true);
            Directory.CreateDirectory(fixture.Output);
        }

        private static Ribbon1 Ribbon => Globals.Ribbons.Ribbon1;

        private object Folder => Com.Wrap(fixture.Host.Outlook.ActiveExplorer().CurrentFolder);

        /// <summary>
        /// Sorted, so assertions do not depend on the order in which the add-in wrote the files.
        /// </summary>
        private string[] Saved => Directory.GetFiles(fixture.Output).Select(Path.GetFileName).OrderBy(name => name).ToArray();

        private static object Call(string method, params object[] args)
        {
            // GetMethod finds public methods only. Anything the method throws arrives wrapped in a
            // TargetInvocationException.
            return typeof(ThisAddIn).GetMethod(method).Invoke(Globals.ThisAddIn, args);
        }

        private static void Until(Func<bool> condition)
        {
            // At most 200 polls 50 ms apart, about 10 seconds. The final assert fails the test if
            // the condition never became true.
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            Assert.True(condition());
        }

        private IEnumerable<string> Listed(string status)
        {
            var view = (ListView)Call("ProcessFolderForListView", Folder, status, new ListView(), false, null);
            // A mail gets one row per attachment, so Distinct is needed: 1001.test would otherwise
            // appear twice.
            return view.Items.Cast<ListViewItem>().Select(item => item.SubItems[4].Text).Distinct().OrderBy(id => id);
        }

        [Fact]
        public void Host_starts_the_add_in_and_loads_its_ribbon()
        {
            // Exactly one ribbon was created, and it is the one Globals exposes.
            Assert.Same(Ribbon, fixture.Host.Ribbons.Single());
            Assert.Equal("All", Ribbon.comboBoxMailStatus.Text);
            Assert.NotNull(Ribbon.button1.Image);
            Assert.True(Globals.ThisAddIn._dirtyWorker.WorkerReportsProgress);
        }

        [Fact]
        public void Quick_extract_saves_the_attachments_of_the_folder_and_its_subfolders()
        {
            // The worker waits for the settings' lock, so it is still busy when the button is clicked.
            lock (Settings.Default)
            {
                // The worker blocks on the lock held here, so the click below arrives while the
                // worker is still busy.
                Globals.ThisAddIn._dirtyWorker.RunWorkerAsync(new ArgumentType { mailstatus = Ribbon.comboBoxMailStatus.Text, autoextract = true });
                Ribbon.button1.PerformClick();
            }
            // Waits until the worker has finished and the button has been enabled again.
            Until(() => !Globals.ThisAddIn._dirtyWorker.IsBusy && Ribbon.button1.Enabled);
            // Five files from all three mails: both notes.txt copies, the unread photo.png (status
            // All), and the subfolder's price$list.txt.
            Assert.Equal(new[] { "notes (1).txt", "notes.txt", "photo.png", "price$list.txt", "report.pdf" }, Saved);
            Assert.Equal("content of photo.png", File.ReadAllText(Path.Combine(fixture.Output, "photo.png")).Trim());
        }

        [Fact]
        public void Output_settings_form_stores_the_folder_and_the_extension_list()
        {
            var form = new Form1();
            form.Controls["textBoxPath"].Text = fixture.Output;
            ((TextBox)form.Controls["textBoxExtensions"]).Lines = new[] { "pdf", "", " txt$ " };
            typeof(Form1).GetMethod("buttonSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // Reload rereads the stored settings, so the asserts prove the values were saved and
            // not only set in memory.
            Settings.Default.Reload();
            Assert.Equal(fixture.Output, Settings.Default.savepath);
            Assert.Equal(new[] { "pdf", "txt$" }, Settings.Default.extenstion.Cast<string>());
        }

        [Fact]
        public void Advanced_form_lists_the_mails_and_the_checked_ones_are_extracted()
        {
            var list = (ListView)new Form2().Controls["listViewMails"];
            // Five rows: 1001 and 2001 each have two attachments.
            Assert.Equal(new[] { "1001.test", "1001.test", "1002.test", "2001.test", "2001.test" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[4].Text).OrderBy(id => id));
            Assert.True(list.CheckBoxes);
            // Restricting the extraction to the entry id 1002.test leaves only its photo.png.
            Call("Getallattachments", "All", true, new List<string> { "1002.test" });
            Assert.Equal(new[] { "photo.png" }, Saved);
        }

        [Fact]
        public void New_mail_saves_the_unread_attachments_only_when_auto_extract_is_on()
        {
            string mail = Path.Combine(fixture.Maildir, "new", "1003.test");
            AddInFixture.Mail(mail, "Carol <carol@example.org>", "invoice.pdf");
            try
            {
                fixture.Host.Outlook.RaiseNewMail();
                // With auto extract off, a new-mail event saves nothing.
                Assert.Empty(Saved);
                Ribbon.toggleButtonAutoExtract.Checked = true;
                fixture.Host.Outlook.RaiseNewMail();
                // With auto extract on, the attachments of both unread mails in new/ are saved:
                // 1002's photo.png and 1003's invoice.pdf.
                Assert.Equal(new[] { "invoice.pdf", "photo.png" }, Saved);
            }
            finally
            {
                Ribbon.toggleButtonAutoExtract.Checked = false;
                // Removing the extra mail keeps the three-mail counts that the other tests expect.
                File.Delete(mail);
            }
        }

        [Fact]
        public void Donate_and_feedback_hand_their_url_to_xdg_open()
        {
            string bin = Path.Combine(fixture.Maildir, "bin"), opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            // The fake xdg-open appends its first argument, one line per call, to the file
            // "opened".
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending bin makes this script the xdg-open found first; ":" is the Unix PATH
            // separator.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Ribbon.btnpaypal.PerformClick();
                Ribbon.buttonFeedback.PerformClick();
                // The script runs in separate processes, so the test waits for both lines.
                Until(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 2);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            string[] urls = File.ReadAllLines(opened);
            // Single requires exactly one https and exactly one mailto URL.
            Assert.StartsWith("https://www.paypal.com/", urls.Single(url => url.StartsWith("https:")));
            Assert.StartsWith("mailto:feedback@", urls.Single(url => url.StartsWith("mailto:")));
        }

        [Fact]
        public void Context_menu_markup_is_the_embedded_ribbon_xml_with_the_ribbon_callbacks()
        {
            object ribbon = fixture.Host.AddIn.GetService(new Guid("000C0396-0000-0000-C000-000000000046"));
            string markup = (string)ribbon.GetType().GetMethod("GetCustomUI").Invoke(ribbon, new object[] { "Microsoft.Outlook.Explorer" });
            using (var reader = new StreamReader(typeof(Ribbon).Assembly.GetManifestResourceStream("OutlookAttachmentExtractAddin.Ribbon.xml")))
                Assert.Equal(reader.ReadToEnd(), markup);
            XElement ui = XElement.Parse(markup);
            // Exactly one child element must sit in the ContextMenuMailItem menu. Its callback
            // attribute values are method names that must exist on Ribbon.
            XElement button = ui.Descendants(ui.Name.Namespace + "contextMenu").Single(menu => (string)menu.Attribute("idMso") == "ContextMenuMailItem").Elements().Single();
            // Callbacks are invoked with a null control; this label callback must still return
            // "Synchronize".
            Assert.Equal("Synchronize", typeof(Ribbon).GetMethod((string)button.Attribute("getLabel")).Invoke(ribbon, new object[] { null }));
            Assert.NotNull(typeof(Ribbon).GetMethod((string)button.Attribute("getImage")).Invoke(ribbon, new object[] { null }));
            Assert.NotNull(typeof(Ribbon).GetMethod((string)button.Attribute("onAction")));
            Assert.NotNull(typeof(Ribbon).GetMethod((string)ui.Attribute("onLoad")));
        }

        [Theory]
        [InlineData("All", new[] { "1001.test", "1002.test", "2001.test" })]
        [InlineData("Read", new[] { "1001.test", "2001.test" })]
        [InlineData("Unread", new[] { "1002.test" })]
        public void Status_filter_selects_read_or_unread_mails(string status, string[] entryIds)
        {
            Assert.Equal(entryIds, Listed(status));
        }

        [Fact]
        public void Extension_filter_matches_by_regex_ignoring_case_or_by_substring()
        {
            // "PDF" matches report.pdf when case is ignored. "price$list" cannot match as a regex,
            // because "$" anchors before "list", so price$list.txt must match as a substring.
            // notes.txt and photo.png match neither entry.
            Settings.Default.extenstion = new StringCollection { "PDF", "price$list" };
            Call("Getallattachments", "All", true, null);
            Assert.Equal(new[] { "price$list.txt", "report.pdf" }, Saved);
        }

        [Theory]
        [InlineData("..")]
        [InlineData(".")]
        [InlineData("")]
        public void Attachment_names_that_name_no_file_are_refused(string name)
        {
            // Lengths 2, 1 and 0 give each case its own folder next to the Maildir.
            string folder = fixture.Maildir + "-bad" + name.Length;
            AddInFixture.Mail(Path.Combine(folder, "cur", "3001.test:2,S"), "Mallory <m@example.org>", name);
            var error = Assert.Throws<TargetInvocationException>(() => Call("ProcessFolderForListView", Com.Wrap(new MAPIFolder(folder)), "All", new ListView(), true, null));
            Assert.IsType<IOException>(error.InnerException);
            Assert.StartsWith("Cannot save", error.InnerException.Message);
            Assert.Empty(Saved);
            // Combining the output folder with ".." points at the Maildir itself, so a file
            // written there would also count as a failure.
            Assert.Empty(Directory.GetFiles(fixture.Maildir));
        }

        [Fact]
        public void Attachment_names_are_joined_by_commas()
        {
            object mail = Com.Wrap(new MailItem(Path.Combine(fixture.Maildir, "cur", "1001.test:2,S")));
            // Names are joined in the mail's part order, with no space after the comma.
            Assert.Equal("report.pdf,notes.txt", Call("Getattachmentsnames", mail));
        }
    }
}
