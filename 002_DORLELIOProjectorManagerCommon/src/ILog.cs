/*
 * Declares the logging calls the program makes: level checks, a message call with and without an
 * exception for each of five levels, and format calls.
 */
using System;

namespace DORLELIO.ProjectorManagerCommon
{
    /// <summary>
    /// Logger used by every part of the program; FileLog is the implementation that
    /// LogManager hands out.
    /// </summary>
    public interface ILog
    {
        #region Log Level Condition
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
        #endregion

        /// <summary>
        /// message is object, so callers can pass a numeric error code as well as text, as
        /// frmProtocolSetting does with Error(11400, ex).
        /// </summary>
        void Debug(object message);
        void Debug(object message, Exception exception);
        void Info(object message);
        void Info(object message, Exception exception);
        void Warn(object message);
        void Warn(object message, Exception exception);
        void Error(object message);
        void Error(object message, Exception exception);
        void Fatal(object message);
        void Fatal(object message, Exception exception);

        /// <summary>
        /// These take only a format string, with no arguments.
        /// </summary>
        void DebugFormat(string format);
        void InfoFormat(string format);
        void WarnFormat(string format);
        void ErrorFormat(string format);
        void FatalFormat(string format);
    }
}
