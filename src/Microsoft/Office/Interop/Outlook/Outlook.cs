/*
 * Declares the part of the Outlook object model that the add-in calls over COM, as embedded
 * interop types marked with TypeIdentifier. Together they lead from Application.ActiveExplorer to
 * the Explorer's CurrentFolder, then to that folder's Items, which Restrict can narrow before each
 * MailItem's sender, subject, EntryID and Attachments are read. An Attachment is written to disk
 * with SaveAsFile. New mail reaches .NET handlers through the ApplicationEvents_11 source
 * interface.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// These values cross COM as plain integers, so each must equal Outlook's own numbering.
    /// </summary>
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlFormRegionMode")]
    public enum OlFormRegionMode
    {
        olFormRegionRead = 0,
        olFormRegionCompose = 1,
        olFormRegionPreview = 2
    }

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlFormRegionSize")]
    public enum OlFormRegionSize
    {
        olFormRegionTypeSeparate = 0,
        olFormRegionTypeAdjoining = 1
    }

    /// <summary>
    /// Outlook binds each member by its DispId, so these ids must match its type library.
    /// </summary>
    [ComImport, Guid("00063006-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface MAPIFolder
    {
        Folders Folders { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x2103)] get; }

        Items Items { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x3100)] get; }

        string FullFolderPath { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0xfa91)] get; }
    }

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ApplicationEvents_11_NewMailEventHandler")]
    public delegate void ApplicationEvents_11_NewMailEventHandler();

    [ComImport, Guid("00063007-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Attachment
    {
        string FileName { [DispId(14084)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Path is a full file path including the file name, for example a target folder joined
        /// with FileName.
        /// </summary>
        [DispId(104)]
        void SaveAsFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    }

    [ComImport, Guid("0006303C-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Attachments : IEnumerable
    {
        int Count { [DispId(80)] get; }

        /// <summary>
        /// Index is marshalled as a VARIANT, so it can take a position or a name; Outlook
        /// collections count from 1, so valid positions run from 1 to Count.
        /// </summary>
        Attachment this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// This is the dispatch-only source interface Outlook fires events through, so NewMail's DispId
    /// must match the one Outlook raises.
    /// </summary>
    [ComImport, Guid("0006302C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface ApplicationEvents_11
    {
        [DispId(0xF003)]
        void NewMail();
    }

    /// <summary>
    /// Maps the .NET event below onto a connection-point sink for ApplicationEvents_11, so adding a
    /// handler subscribes to Outlook's event.
    /// </summary>
    [ComEventInterface(typeof(ApplicationEvents_11), typeof(ApplicationEvents_11))]
    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ApplicationEvents_11_Event")]
    public interface ApplicationEvents_11_Event
    {
        /// <summary>
        /// The handler takes no arguments, so it does not say which items arrived.
        /// </summary>
        event ApplicationEvents_11_NewMailEventHandler NewMail;
    }

    [ComImport, Guid("00063001-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Application : ApplicationEvents_11_Event
    {
        [DispId(273)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Explorer ActiveExplorer();
    }

    [ComImport, Guid("00063003-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Explorer
    {
        MAPIFolder CurrentFolder { [return: MarshalAs(UnmanagedType.Interface)] [DispId(8449)] get; }
    }

    [ComImport, Guid("00063040-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Folders : IEnumerable
    {
    }

    [ComImport, Guid("00063041-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Items : IEnumerable
    {
        /// <summary>
        /// Filter is a Jet query such as "[Unread] = true".
        /// </summary>
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Items Restrict([In, MarshalAs(UnmanagedType.BStr)] string Filter);
    }

    [ComImport, Guid("00063034-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface MailItem
    {
        Attachments Attachments { [return: MarshalAs(UnmanagedType.Interface)] [DispId(63509)] get; }

        string SenderName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(3098)] get; }

        string SenderEmailAddress { [return: MarshalAs(UnmanagedType.BStr)] [DispId(3103)] get; }

        string Subject { [return: MarshalAs(UnmanagedType.BStr)] [DispId(55)] get; }

        string EntryID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(61470)] get; }
    }
}
