/*
 * Runs the Windows Forms app as a single instance, using a named mutex keyed on the assembly name.
 * The first process shows the main form. A later process instead finds the running copy, restores
 * it if minimized, brings it to the front and exits. Unhandled exceptions on any thread are
 * logged, then the application exits.
 */
#region "Imports"

using System;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
#endregion // "End.. Imports"

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// The Application Entry Point for the DORLELIO.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Show command passed to ShowWindowAsync to restore a minimized window to its normal size
        /// and position.
        /// </summary>
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        static extern bool ShowWindowAsync(
        IntPtr hWnd,
        int nCmdShow);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow(
        IntPtr hWnd);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(TopLevelErrorHandler);
				Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

				bool createdNew = false;
				// The mutex is named after the assembly and requested as initially owned;
				// createdNew is true only when no other process already holds that name.
				Mutex mutex = new Mutex(true, Assembly.GetExecutingAssembly().GetName().Name, out createdNew);
		

				if (createdNew)
				{
					Application.EnableVisualStyles();
					Application.SetCompatibleTextRenderingDefault(false);
					Application.Run(new frmMain());
					// The mutex stays held for the whole Run loop, so other launches see it taken
					// until the main form closes.
					mutex.ReleaseMutex();
				}
				else
				{
					Process currentProcess = Process.GetCurrentProcess();

					// Processes are matched by the assembly name and the current process is
					// skipped; only the first other match is activated before the loop breaks.
					foreach (Process tempProcess in Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name))
					{
						if (currentProcess.Id != tempProcess.Id)
						{
							IntPtr processHandle = tempProcess.MainWindowHandle;
							if (IsIconic(processHandle))
							{
								ShowWindowAsync(processHandle, SW_RESTORE);
							}
							SetForegroundWindow(processHandle);                           
							break;
						}
					}
				}
            }
			catch (Exception exception)
			{
				// Startup failures are logged and not rethrown, so Main returns normally.
				DORLELIO.ProjectorManagerCommon.LogManager.GetLogger().Error("Main", exception );
			}
        } // End.. Main

	
		/// <summary>
		/// Last minute catch on a application level
		/// </summary>
		private static void TopLevelErrorHandler(object sender, UnhandledExceptionEventArgs args)
		{
			// The finally block makes the application exit even if logging throws.
			try
			{
				
				LogManager.GetLogger().Error("Error Occurred : " + ((Exception)args.ExceptionObject).Message );
			}
			finally
			{
				Application.Exit();
			}
		}
	
		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			try
			{
				// Logs the message and the full exception text, which includes the stack trace,
				// before the finally block exits the application.
				LogManager.GetLogger().Error("Error Occurred in Application_ThreadException: " +  e.Exception.Message + "\r\n" + e.Exception);
			
			}
			finally
			{
				Application.Exit();
			}
		}
       
  } // End.. class
} // End.. namespace
