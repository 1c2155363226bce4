/*
 * Supplies Office's ribbon extensibility: when Office asks for the custom UI, GetCustomUI returns
 * the XML read from a resource embedded in this assembly. The callbacks Office invokes by name
 * from that markup sit here: the load callback keeps the IRibbonUI, and the others give the icon,
 * the label and a click handler that shows a message box. GetResourceText searches the assembly's
 * manifest resources for the name given.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using Microsoft.Office.Core;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace OutlookAttachmentExtractAddin
{
    /// <summary>
    /// Office reaches these callbacks through COM by name, so the class and its callback methods
    /// must stay public and visible to COM.
    /// </summary>
    [ComVisible(true)]
    public class Ribbon : Microsoft.Office.Core.IRibbonExtensibility
    {
        private Microsoft.Office.Core.IRibbonUI ribbon;

        public Ribbon()
        {
        }

        #region IRibbonExtensibility Members

        public string GetCustomUI(string ribbonID)
        {
            // The resource name is the default namespace followed by the file name; if no resource
            // matches, the ribbon gets null.
            return GetResourceText("OutlookAttachmentExtractAddin.Ribbon.xml");
        }

        #endregion

        #region Ribbon Callbacks
        
        public void Ribbon_Load(Microsoft.Office.Core.IRibbonUI ribbonUI)
        {
            ribbon = ribbonUI;
        }

        /// <summary>
        /// Used to load the Image1
        /// </summary>
        public Bitmap GetIcon(IRibbonControl control)
        {
            return OutlookAttachmentExtractAddin.Properties.Resources.Image1;
        }

        /// <summary>
        /// Returns the label of the context menu item.
        /// </summary>
        public string GetSynchronisationLabel(IRibbonControl control)
        {
            return "Synchronize";
        }

        /// <summary>
        /// Used for context menu item onClick event handling
        /// </summary>
        public void ShowMessageClick(IRibbonControl control)
        {
            MessageBox.Show("You've clicked the synchronize context menu item", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Compares the requested name with every manifest resource name, ignoring case, and reads
        /// the first match to the end as text.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            // Reached only when no resource name matched.
            return null;
        }

        #endregion
    }
}
