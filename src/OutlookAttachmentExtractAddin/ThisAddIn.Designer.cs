namespace OutlookAttachmentExtractAddin
{
    using Microsoft.Office.Tools.Outlook;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System;

    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    public sealed partial class ThisAddIn
    {
        internal global::Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        internal global::Microsoft.Office.Interop.Outlook.Application Application;

        public ThisAddIn(global::Microsoft.Office.Tools.Outlook.Factory factory, global::System.IServiceProvider serviceProvider) :
                base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            Globals.Factory = factory;
        }
    }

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

    internal sealed partial class Globals
    {
        private static global::OutlookAttachmentExtractAddin.ThisAddIn _ThisAddIn;

        private static global::Microsoft.Office.Tools.Outlook.Factory _factory;

        private static global::OutlookAttachmentExtractAddin.ThisRibbonCollection _ThisRibbonCollection;

        private static global::OutlookAttachmentExtractAddin.ThisFormRegionCollection _ThisFormRegionCollection;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class ThisRibbonCollection : global::Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal ThisRibbonCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class ThisFormRegionCollection : FormRegionCollectionBase
    {
        public ThisFormRegionCollection(global::System.Collections.Generic.IList<IFormRegion> formRegions) :
                base(formRegions)
        {
        }
    }
}
