/*
 * Sets up the application: at startup it picks the root visual from the startPage init parameter,
 * and without a debugger it marks unhandled exceptions handled and passes them, via the
 * dispatcher, on to be thrown as a JavaScript error in the host page.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;

namespace Sample2
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.OnStartup;
            this.Exit += this.OnExit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void OnStartup(object sender, StartupEventArgs e)
        {
            // Only the value "Page" creates a root visual; an empty or other value leaves
            // RootVisual unset.
            string startPage = e.InitParams["startPage"];

            if (!string.IsNullOrEmpty(startPage))
            {
                switch (startPage)
                {
                    case "Page":
                        this.RootVisual = new Page();
                        break;
                }
            }
        }

        private void OnExit(object sender, EventArgs e)
        {
        }

        private void Application_UnhandledException(object sender,
          ApplicationUnhandledExceptionEventArgs e)
        {
            // With a debugger attached, the exception stays unhandled so the debugger can break on
            // it.
            if (!Debugger.IsAttached)
            {
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(delegate () { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + @"\n" + e.ExceptionObject.StackTrace;
                // Escapes double quotes and turns CRLF into a literal backslash-n, so the text
                // fits inside the double-quoted script string built below.
                errorMsg = errorMsg.Replace("\"", "\\\"").Replace("\r\n", @"\n");

                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }

    }
}
