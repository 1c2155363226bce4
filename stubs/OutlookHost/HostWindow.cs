// Stand-in for Outlook's main window: the add-in's ribbon groups as tool strips kept in step with the
// ribbon controls, and the current folder's mails with the context menu of the add-in's Ribbon XML.
namespace OutlookHost
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Microsoft.Office.Tools.Ribbon;
    using OutlookHost.Outlook;

    public class HostWindow : Form
    {
        private readonly Host host;
        private readonly MAPIFolder folder;
        private readonly ListView mails = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly Dictionary<ToolStripItem, RibbonControl> controls = new Dictionary<ToolStripItem, RibbonControl>();
        private HashSet<string> delivered;

        public HostWindow(Host host)
        {
            this.host = host;
            folder = host.Outlook.ActiveExplorer().CurrentFolder;
            Text = "Outlook - " + folder.FullFolderPath;
            Size = new Size(900, 500);
            mails.Columns.Add("From", 200);
            mails.Columns.Add("Subject", 300);
            mails.Columns.Add("Attachments", 350);
            mails.ContextMenuStrip = ContextMenuMailItem();
            Controls.Add(mails);
            // The strip added last docks at the top.
            foreach (RibbonTab tab in host.Ribbons.SelectMany(ribbon => ribbon.Tabs))
            {
                foreach (RibbonGroup group in Enumerable.Reverse(tab.Groups))
                {
                    var strip = new ToolStrip();
                    strip.Items.Add(new ToolStripLabel(tab.Label + " / " + group.Label + ":"));
                    foreach (RibbonControl control in group.Items)
                    {
                        if (control is RibbonComboBox)
                            strip.Items.Add(new ToolStripLabel(control.Label));
                        ToolStripItem item = Item(control);
                        controls[item] = control;
                        strip.Items.Add(item);
                    }
                    Controls.Add(strip);
                }
            }
            Timer sync = new Timer { Interval = 50, Enabled = true };
            sync.Tick += (sender, e) => Sync();
            Timer mailbox = new Timer { Interval = 1000, Enabled = true };
            mailbox.Tick += (sender, e) => CheckMail();
            FormClosed += (sender, e) => host.AddIn.Stop();
            CheckMail();
        }

        private static ToolStripItem Item(RibbonControl control)
        {
            if (control is RibbonSeparator)
                return new ToolStripSeparator();
            if (control is RibbonComboBox combo)
            {
                var box = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                box.Items.AddRange(combo.Items.Select(item => item.Label).ToArray());
                box.SelectedIndexChanged += (sender, e) => combo.Text = box.Text;
                return box;
            }
            var button = new ToolStripButton { CheckOnClick = control is RibbonToggleButton, TextImageRelation = TextImageRelation.ImageAboveText };
            button.Click += (sender, e) =>
            {
                if (control is RibbonToggleButton toggle)
                    toggle.Checked = button.Checked;
                control.PerformClick();
            };
            return button;
        }

        /// <summary>
        /// The add-in sets its ribbon controls from any thread; the window shows their values.
        /// </summary>
        private void Sync()
        {
            foreach (KeyValuePair<ToolStripItem, RibbonControl> pair in controls)
            {
                pair.Key.Enabled = pair.Value.Enabled;
                if (pair.Key is ToolStripComboBox box)
                    box.Text = ((RibbonComboBox)pair.Value).Text;
                if (pair.Key is ToolStripButton button)
                {
                    button.Text = pair.Value.Label;
                    button.Image = pair.Value.ShowImage ? pair.Value.Image : null;
                    button.Checked = (pair.Value as RibbonToggleButton)?.Checked ?? false;
                }
            }
        }

        /// <summary>
        /// Shows the mails, and raises NewMail when a mail has come into any new/ of the Maildir.
        /// </summary>
        private void CheckMail()
        {
            // This check polls once a second and raises NewMail only when a file newly appears
            // under a new directory, whereas Outlook raises it as mail arrives.
            var inNew = new HashSet<string>(Directory.GetFiles(folder.FullFolderPath, "*", SearchOption.AllDirectories).Where(file => Path.GetFileName(Path.GetDirectoryName(file)) == "new"));
            if (delivered == null || !inNew.IsSubsetOf(delivered))
            {
                mails.Items.Clear();
                foreach (MailItem mail in folder.Items.List)
                    mails.Items.Add(new ListViewItem(new[] { mail.SenderName + " <" + mail.SenderEmailAddress + ">", mail.Subject, string.Join(", ", mail.Attachments.List.Select(attachment => attachment.FileName)) }));
                if (delivered != null)
                    host.Outlook.RaiseNewMail();
            }
            delivered = inNew;
        }

        /// <summary>
        /// Builds the mail context menu from the markup the add-in serves, calling its callbacks by
        /// name as Office does.
        /// </summary>
        private ContextMenuStrip ContextMenuMailItem()
        {
            var menu = new ContextMenuStrip();
            menu.Opening += (sender, e) => e.Cancel = menu.Items.Count == 0 || mails.SelectedItems.Count == 0;
            Type extensibility = Com.Interop.GetType("Microsoft.Office.Core.IRibbonExtensibility");
            object ribbon = host.AddIn.GetService(extensibility.GUID);
            if (ribbon == null)
                return menu;
            XElement ui = XElement.Parse((string)extensibility.GetMethod("GetCustomUI").Invoke(ribbon, new object[] { "Microsoft.Outlook.Explorer" }));
            XNamespace ns = ui.Name.Namespace;
            Callback(ribbon, (string)ui.Attribute("onLoad"));
            // Only button elements directly inside the ContextMenuMailItem menu become items, and
            // getLabel and getImage are called once here. Office also shows other controls, such
            // as menus and separators, and calls these callbacks again after an invalidation.
            foreach (XElement button in ui.Descendants(ns + "contextMenu").Where(m => (string)m.Attribute("idMso") == "ContextMenuMailItem").Elements(ns + "button"))
            {
                var item = new ToolStripMenuItem((string)button.Attribute("label") ?? (string)Callback(ribbon, (string)button.Attribute("getLabel")), (Image)Callback(ribbon, (string)button.Attribute("getImage")));
                item.Click += (sender, e) => Callback(ribbon, (string)button.Attribute("onAction"));
                menu.Items.Add(item);
            }
            return menu;
        }

        private static object Callback(object ribbon, string name)
        {
            if (name == null)
                return null;
            MethodInfo method = ribbon.GetType().GetMethod(name);
            // Office hands each callback a working control, or for onLoad a working ribbon UI
            // object. Here the argument is a proxy over a bare object with none of their members,
            // so any member the add-in reads from it fails.
            return method.Invoke(ribbon, new[] { Com.Wrap(new object(), method.GetParameters()[0].ParameterType) });
        }
    }
}
