namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// These values must equal Outlook's own constants, because they cross COM as plain integers.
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
    /// Only the members declared here can be called. Each DispId must match Outlook's dispatch id
    /// for that member.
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
        /// Path is the full target path, including the file name, not just a folder.
        /// </summary>
        [DispId(104)]
        void SaveAsFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    }

    [ComImport, Guid("0006303C-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Attachments : IEnumerable
    {
        int Count { [DispId(80)] get; }

        /// <summary>
        /// Index is marshalled as a VARIANT. Outlook collections are 1-based, so valid indexes run
        /// from 1 to Count.
        /// </summary>
        Attachment this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
