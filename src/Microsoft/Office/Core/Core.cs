namespace Microsoft.Office.Core
{
    using System;
    using System.Runtime.InteropServices;

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler")]
    public delegate void _CommandBarButtonEvents_ClickEventHandler(
        [In, MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl,
        [In, Out] ref bool CancelDefault);

    /// <summary>
    /// The Guid has to equal Office's interface id. With TypeIdentifier, this local declaration is
    /// treated as the same type as the Office one.
    /// </summary>
    [ComImport, Guid("000C0396-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface IRibbonExtensibility
    {
        /// <summary>
        /// The markup is returned to Office as a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1)]
        string GetCustomUI([In, MarshalAs(UnmanagedType.BStr)] string RibbonID);
    }

    [ComImport, Guid("000C030E-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface CommandBarButton
    {
        string Caption { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1610874883)] get; }
    }

    /// <summary>
    /// Office hands this to the onLoad callback of the ribbon markup.
    /// </summary>
    [ComImport, Guid("000C03A7-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface IRibbonUI
    {
    }

    /// <summary>
    /// Office hands this to each control callback of the ribbon markup.
    /// </summary>
    [ComImport, Guid("000C0395-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface IRibbonControl
    {
    }
}
