using System;
using System.IO;
using System.Windows.Forms;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using LorvoTix.Utility;

namespace LorvoTix.Elephant.Forms
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // the log goes to Elephant.log in the log folder of the user, from information up
            PatternLayout layout = new PatternLayout("%date %-5level %logger - %message%newline%exception");
            layout.ActivateOptions();
            FileAppender appender = new FileAppender { File = Path.Combine(ApplicationPaths.LogPath, "Elephant.log"), Layout = layout, Threshold = Level.Info };
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
