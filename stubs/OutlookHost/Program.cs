// Stand-in for Outlook as the program that loads the add-in: OutlookHost.exe MAILDIR opens a window on
// that Maildir with the add-in loaded, as Outlook would load it.
namespace OutlookHost
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using HarmonyLib;
    using Microsoft.Office.Tools.Outlook;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    public class Host
    {
        public readonly Outlook.Application Outlook;
        public readonly OutlookAddInBase AddIn;
        public readonly IList<RibbonBase> Ribbons;

        static Host()
        {
            new Harmony("OutlookHost").Patch(AccessTools.Method(typeof(Process), "StartWithShellExecuteEx"), finalizer: new HarmonyMethod(typeof(Host), nameof(ShellExecute)));
        }

        /// <summary>
        /// Loads the add-in as Outlook does: makes its startup object, runs its start steps, and
        /// loads the ribbons it shows.
        /// </summary>
        public Host(string maildir)
        {
            Outlook = new Outlook.Application(Path.GetFullPath(maildir));
            Assembly assembly = Assembly.Load("OutlookAttachmentExtractAddin");
            OutlookHost.Outlook.Com.Interop = assembly;
            Type startup = assembly.GetTypes().First(type => type.IsDefined(typeof(StartupObjectAttribute), false));
            AddIn = (OutlookAddInBase)Activator.CreateInstance(startup, new Factory(), Outlook);
            Ribbons = AddIn.Start();
            foreach (RibbonBase ribbon in Ribbons)
                ribbon.PerformLoad();
        }

        /// <summary>
        /// Windows' shell opens a URL given to Process.Start. Mono 6.8 finds xdg-open for it but does
        /// not start it, so the host hands the URL to xdg-open when Mono's attempt fails.
        /// </summary>
        private static Exception ShellExecute(Exception __exception, ProcessStartInfo startInfo, ref bool __result)
        {
            if (!(__exception is Win32Exception))
                return __exception;
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + startInfo.FileName + "\"") { UseShellExecute = false });
            __result = true;
            return null;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // Outlook gives the add-in's thread no WinForms synchronization context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.ThreadException += (sender, e) => MessageBox.Show((e.Exception.InnerException ?? e.Exception).Message);
            Application.Run(new HostWindow(new Host(args[0])));
        }
    }
}
