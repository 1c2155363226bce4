namespace OutlookAttachmentExtractAddin
{
    /// <summary>
    /// A form region with no content: nothing in the add-in fills or shows it.
    /// </summary>
    internal class FormRegion1 : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
    }
}
