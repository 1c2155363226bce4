// Stand-in for Outlook's object model over a Maildir: a folder is a directory that holds cur/ or new/,
// its mails are the files there. The add-in reaches each object as its own interop interface of the
// same name (Com), as it would reach Outlook's COM objects.
namespace OutlookHost.Outlook
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using MimeKit;

    /// <summary>
    /// The add-in's interop interfaces are embedded types, and Mono has no type equivalence, so a
    /// stand-in object reaches the add-in behind a proxy of the add-in's own interface.
    /// </summary>
    public class Com : RealProxy
    {
        public static Assembly Interop;
        private readonly object target;

        private Com(Type type, object target) : base(type)
        {
            this.target = target;
        }

        public static object Wrap(object target, Type type = null)
        {
            type = type ?? Interop.GetType("Microsoft.Office.Interop.Outlook." + target?.GetType().Name);
            return type == null ? target : new Com(type, target).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            try
            {
                object result = target.GetType().GetMethods().First(m => m.Name == call.MethodName && m.GetParameters().Length == call.ArgCount).Invoke(target, call.Args);
                return new ReturnMessage(Wrap(result), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }

    public class Application : IServiceProvider
    {
        private readonly Explorer explorer;
        private Delegate newMail;

        public Application(string maildir)
        {
            explorer = new Explorer { CurrentFolder = new MAPIFolder(maildir) };
        }

        public Explorer ActiveExplorer() { return explorer; }

        public void add_NewMail(Delegate handler) { newMail = Delegate.Combine(newMail, handler); }

        public void remove_NewMail(Delegate handler) { newMail = Delegate.Remove(newMail, handler); }

        public void RaiseNewMail() { newMail?.DynamicInvoke(); }

        public object GetService(Type serviceType) { return Com.Wrap(this, serviceType); }
    }

    public class Explorer
    {
        public MAPIFolder CurrentFolder { get; set; }
    }

    public class MAPIFolder
    {
        public MAPIFolder(string path) { FullFolderPath = path; }

        public string FullFolderPath { get; }

        public Folders Folders => new Folders { List = Directory.GetDirectories(FullFolderPath).Where(IsFolder).Select(d => new MAPIFolder(d)).ToList() };

        public Items Items => new Items { List = new[] { "cur", "new" }.Select(d => Path.Combine(FullFolderPath, d)).Where(Directory.Exists).SelectMany(Directory.GetFiles).Select(f => new MailItem(f)).ToList() };

        public static bool IsFolder(string path) => Directory.Exists(Path.Combine(path, "cur")) || Directory.Exists(Path.Combine(path, "new"));
    }

    public class Collection<T> : IEnumerable
    {
        public List<T> List;

        public int Count => List.Count;

        public IEnumerator GetEnumerator() => List.Select(item => Com.Wrap(item)).GetEnumerator();
    }

    public class Folders : Collection<MAPIFolder>
    {
    }

    public class Items : Collection<MailItem>
    {
        /// <summary>
        /// Understands the filters the add-in passes: "[Unread] = true" and "[Unread] = false".
        /// </summary>
        public Items Restrict(string filter) => new Items { List = List.Where(mail => mail.UnRead == filter.EndsWith("true")).ToList() };
    }

    public class Attachments : Collection<Attachment>
    {
        public Attachment this[object index] => List[(int)index - 1];
    }

    public class MailItem
    {
        private readonly string file;
        private readonly MimeMessage message;

        public MailItem(string file)
        {
            this.file = file;
            message = MimeMessage.Load(file);
        }

        /// <summary>
        /// The unique part of the Maildir name; its flags follow ":2,", and "S" marks a read mail.
        /// </summary>
        public string EntryID => Path.GetFileName(file).Split(':')[0];

        public bool UnRead => Path.GetFileName(Path.GetDirectoryName(file)) == "new" || !Path.GetFileName(file).Contains(":2,") || !Path.GetFileName(file).Split(',').Last().Contains('S');

        public string SenderName => message.From.Mailboxes.FirstOrDefault()?.Name;

        public string SenderEmailAddress => message.From.Mailboxes.FirstOrDefault()?.Address;

        public string Subject => message.Subject;

        public Attachments Attachments => new Attachments { List = message.Attachments.OfType<MimePart>().Select(part => new Attachment(part)).ToList() };
    }

    public class Attachment
    {
        private readonly MimePart part;

        public Attachment(MimePart part) { this.part = part; }

        public string FileName => part.FileName;

        /// <summary>
        /// The add-in joins folder and name with a backslash, as on Windows; only that one separates.
        /// </summary>
        public void SaveAsFile(string path)
        {
            using (FileStream stream = File.Create(Path.Combine(path.Split(new[] { '\\' }, 2))))
                part.Content.DecodeTo(stream);
        }
    }
}
