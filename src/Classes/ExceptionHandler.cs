using System;
using log4net;

namespace PEX2.Classes
{
    /// <summary>
    /// Logs every error and message of the program through log4net and passes the message on to the status bar
    /// </summary>
    public static class ExceptionHandler
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ExceptionHandler));

        /// <summary>
        /// Delegate for showing a logged message to the user
        /// </summary>
        public delegate void ExceptionStatusEvent(string message, string more, statusMessageType msgType);

        /// <summary>
        /// Raised with every handled exception and message
        /// </summary>
        public static event ExceptionStatusEvent StatusEvent;

        public static void handleThis(Exception ex)
        {
            handleThis(ex, statusMessageType.Error);
        }

        public static void handleThis(Exception ex, statusMessageType type)
        {
            // The short message goes to the user, and the full ToString with the stack trace
            // becomes the detail text.
            handleThis(ex.Message, ex.ToString(), type, true);
        }

        public static void handleThis(string message)
        {
            handleThis(message, statusMessageType.Warning);
        }

        public static void handleThis(string message, statusMessageType type)
        {
            handleThis(message, String.Empty, type, true);
        }

        /// <summary>
        /// Only logs a message: the status bar calls it before it shows the message itself
        /// </summary>
        public static void handleThis(string message, string more, statusMessageType type)
        {
            // Passing raise = false keeps the status bar from receiving its own message back
            // through StatusEvent.
            handleThis(message, more, type, false);
        }

        private static void handleThis(string message, string more, statusMessageType type, bool raise)
        {
            // The detail goes on a new line under the message. With message "Save failed" and more
            // "Access denied", two lines are logged.
            string text = String.IsNullOrEmpty(more) ? message : message + Environment.NewLine + more;
            switch (type)
            {
                case statusMessageType.Success:
                case statusMessageType.Info:
                    log.Info(text);
                    break;
                case statusMessageType.Warning:
                case statusMessageType.SilentWarning:
                    log.Warn(text);
                    break;
                case statusMessageType.ProgramError:
                    log.Fatal(text);
                    break;
                // Error, SilentError and any other type are logged at error level.
                default:
                    log.Error(text);
                    break;
            }
            // Silent types are only logged and never reach the user. With no subscriber, the
            // message is logged only.
            if (raise && type != statusMessageType.SilentWarning && type != statusMessageType.SilentError && StatusEvent != null) StatusEvent(message, more, type);
        }
    }
}
