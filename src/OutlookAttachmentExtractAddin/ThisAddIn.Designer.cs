namespace OutlookAttachmentExtractAddin
{
    using Microsoft.Office.Tools.Outlook;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System;

    [DebuggerNonUserCode]
    internal sealed class WindowFormRegionCollection : FormRegionCollectionBase
    {
        internal FormRegion1 FormRegion1
        {
            get
            {
                foreach (IFormRegion region in this)
                {
                    if (region.GetType() == typeof(FormRegion1))
                        return (FormRegion1) region;
                }
                return null;
            }
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static global::OutlookAttachmentExtractAddin.ThisAddIn ThisAddIn
        {
            get
            {
                return global::OutlookAttachmentExtractAddin.Globals._ThisAddIn;
            }
            set
            {
                if (global::OutlookAttachmentExtractAddin.Globals._ThisAddIn != null)
                    throw new NotSupportedException();
                global::OutlookAttachmentExtractAddin.Globals._ThisAddIn = value;
            }
        }

        internal static global::Microsoft.Office.Tools.Outlook.Factory Factory
        {
            get
            {
                return global::OutlookAttachmentExtractAddin.Globals._factory;
            }
            set
            {
                if (global::OutlookAttachmentExtractAddin.Globals._factory != null)
                    throw new NotSupportedException();
                global::OutlookAttachmentExtractAddin.Globals._factory = value;
            }
        }

        internal static global::OutlookAttachmentExtractAddin.ThisRibbonCollection Ribbons
        {
            get
            {
                if (global::OutlookAttachmentExtractAddin.Globals._ThisRibbonCollection == null)
                    global::OutlookAttachmentExtractAddin.Globals._ThisRibbonCollection = new global::OutlookAttachmentExtractAddin.ThisRibbonCollection(global::OutlookAttachmentExtractAddin.Globals.Factory.GetRibbonFactory());
                return global::OutlookAttachmentExtractAddin.Globals._ThisRibbonCollection;
            }
        }

        internal static global::OutlookAttachmentExtractAddin.ThisFormRegionCollection FormRegions
        {
            get
            {
                if (global::OutlookAttachmentExtractAddin.Globals._ThisFormRegionCollection == null)
                    global::OutlookAttachmentExtractAddin.Globals._ThisFormRegionCollection = new global::OutlookAttachmentExtractAddin.ThisFormRegionCollection(global::OutlookAttachmentExtractAddin.Globals.ThisAddIn.GetFormRegions());
                return global::OutlookAttachmentExtractAddin.Globals._ThisFormRegionCollection;
            }
        }
    }
}
