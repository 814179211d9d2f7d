/*
 * Starts the Windows Forms app: it configures log4net, routes UI-thread and app-domain unhandled
 * exceptions to one handler, builds the main form and runs it, and exits after an error message if
 * the form cannot be built.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using PEX2.Classes;

namespace PEX2
{
	public static class PEX2Main
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			log4net.Config.XmlConfigurator.Configure();
			
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// Both hooks are attached before the form is built, so errors during construction and
			// later ones reach the same handler.
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			Application.ThreadException += Application_ThreadException;
			FormMain formMain;
			try {
				// Only a non-empty first argument is passed on; any further arguments are ignored.
				if (args != null && args.Length > 0 && !String.IsNullOrEmpty(args[0]) && args[0].Length > 0) {
					formMain = new FormMain(args[0]);
				} else {
					formMain = new FormMain();
				}
			} catch (Exception ex) {
				handleException(ex);
				ExceptionHandler.handleThis("Pex failed to load", "Pex could not be started, please fix the errors or ask Garralin for newest PEX version. Program exits.", statusMessageType.Error);
				// Returning skips Application.Run, so the program ends without showing a form.
				return;
			}
			Application.Run(formMain);
		}
		
		
		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			handleException(e.Exception);
		}
		
		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			handleException((Exception) e.ExceptionObject);
		}
		
		private static void handleException(Exception exception)
		{
			Classes.ExceptionHandler.handleThis(
			  exception,
			  statusMessageType.ProgramError);
		}
	}
}
