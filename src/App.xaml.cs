/*
 * Starts the app with a Page as its root visual and sends unhandled exceptions to the hosting
 * browser page as a JavaScript error when no debugger is attached.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Diagnostics;

namespace DynamicMutipleRowHeaderSilverlighGrid
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new Page();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached the exception stays unhandled so the debugger can stop on
            // it; otherwise it is marked handled and reported later on the UI dispatcher.
            if (!Debugger.IsAttached)
            {
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become apostrophes and CRLF becomes a literal backslash-n, so the
                // message cannot end the script string early or break it across lines.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
