/*
 * Writes leveled log messages as text records to a file through one shared instance. Each public
 * level method checks its threshold property against the configured level. It then passes the
 * message to WriteLog, which builds the record with LogFormat and appends it through the inherited
 * WriteFile. The configuration is stored by the first GetInstance call and read by every later
 * call. Exceptions raised while formatting or writing are swallowed in the level methods, so
 * logging calls do not throw to their callers.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;

namespace DORLELIO.ProjectorManagerCommon
{
    public sealed class FileLog : FileManager, ILog
    {
        private FileLog()
        {
        }
        /// <summary>
        /// Created during type initialization, so GetInstance returns this same object whatever
        /// configuration it is given.
        /// </summary>
        private static readonly FileLog instance = new FileLog();

        /// <summary>
        /// Only the first call sets Config. Later calls ignore their argument and get the logger as
        /// first configured, and a null argument on that first call gives a default LogConfig. The
        /// lock keeps two concurrent first calls from both setting Config.
        /// </summary>
        public static ILog GetInstance(LogConfig config)
        {
            lock (instance)
            {
                if (null == instance.Config)
                {
                    if (null != config)
                    {
                        instance.Config = config;
                    }
                    else
                    {
                        instance.Config = new LogConfig();
                    }
                }
            }
            return instance;
        }

        #region Log Level Condition
        /// <summary>
        /// Debug is logged when the configured level is Debug or lower.
        /// </summary>
        public bool IsDebugEnabled
        {
            get
            {
                // The check compares numeric Values, so a configured level with a higher Value
                // turns off each level method whose own Value is below it.
                return (Level.Debug.Value >= Config.Level.Value) ? true : false;
            }
        }

        public bool IsInfoEnabled
        {
            get
            {
                return (Level.Info.Value >= Config.Level.Value) ? true : false;
            }
        }

        public bool IsWarnEnabled
        {
            get
            {
                return (Level.Warn.Value >= Config.Level.Value) ? true : false;
            }
        }

        public bool IsErrorEnabled
        {
            get
            {
                return (Level.Error.Value >= Config.Level.Value) ? true : false;
            }
        }

        public bool IsFatalEnabled
        {
            get
            {
                return (Level.Fatal.Value >= Config.Level.Value) ? true : false;
            }
        }
        #endregion

        /// <summary>
        /// A null message makes ToString throw, and the empty catch then drops the record without
        /// any output.
        /// </summary>
        public void Debug(object message)
        {
            try
            {
                if (IsDebugEnabled)
                {
                    WriteLog(Level.Debug, message.ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The exception's source, message and stack trace go into the record in place of the %E
        /// token.
        /// </summary>
        public void Debug(object message, Exception exception)
        {
            try
            {
                if (IsDebugEnabled)
                {
                    WriteLog(Level.Debug, message.ToString(), exception);
                }
            }
            catch
            {
            }
        }

        public void Info(object message)
        {
            try
            {
                if (IsInfoEnabled)
                {
                    WriteLog(Level.Info, message.ToString());
                }
            }
            catch
            {
            } 
        }

        public void Info(object message, Exception exception)
        {
            try
            {
                if (IsInfoEnabled)
                {
                    WriteLog(Level.Info, message.ToString(), exception);
                }
            }
            catch
            {
            }
        }

        public void Warn(object message)
        {
            try
            {
                if (IsWarnEnabled)
                {
                    WriteLog(Level.Warn, message.ToString());
                }
            }
            catch
            {
            }
        }

        public void Warn(object message, Exception exception)
        {
            try
            {
                if (IsWarnEnabled)
                {
                    WriteLog(Level.Warn, message.ToString(), exception);
                }
            }
            catch
            {
            }
        }

        public void Error(object message)
        {
            try
            {
                if (IsErrorEnabled)
                {
                    WriteLog(Level.Error, message.ToString());
                } 
            }
            catch
            {
            }
        }

        public void Error(object message, Exception exception)
        {
            try
            {
                if (IsErrorEnabled)
                {
                    WriteLog(Level.Error, message.ToString(), exception);
                }
            }
            catch
            {
            }
        }

        public void Fatal(object message)
        {
            try
            {
                if (IsFatalEnabled)
                {
                    WriteLog(Level.Fatal, message.ToString());
                }
            }
            catch
            {
            }
        }

        public void Fatal(object message, Exception exception)
        {
            try
            {
                if (IsFatalEnabled)
                {
                    WriteLog(Level.Fatal, message.ToString(), exception);
                }
            }
            catch
            {
            }
        }

        public void DebugFormat(string format)
        {
        }

        public void InfoFormat(string format)
        {
        }

        public void WarnFormat(string format)
        {
        }

        public void ErrorFormat(string format)
        {
        }

        public void FatalFormat(string format)
        {
        }

        /// <summary>
        /// A write failure is rethrown to the calling level method, which swallows it.
        /// </summary>
        private void WriteLog(Level logLevel, string message)
        {
            try
            {
                WriteFile(LogFormat(logLevel, message).ToString());
            }
            catch
            {
                throw;
            }
        }

        private void WriteLog(Level logLevel, string message, Exception exception)
        {
            try
            {
                WriteFile(LogFormat(logLevel, message, exception).ToString());
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This extra call layer counts toward the stack frames skipped in LogFormat, so records
        /// without an exception reach the three-argument overload one frame deeper.
        /// </summary>
        private string LogFormat(Level level, string message)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append( LogFormat(level, message, null));
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds one record by copying Config.Format and replacing each token over the whole
        /// buffer, so every occurrence is substituted. With the default format and no exception,
        /// the result is "[time] [level name] [File.Method] - message " followed by CRLF.
        /// </summary>
        private string LogFormat(Level level, string message, Exception exception)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append(Config.Format);

                sb.Replace(LogConfig.FormatDateTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),0, sb.Length);
                sb.Replace(LogConfig.FormatLevel, level.Name, 0,sb.Length);

                // The skip count lands on the caller of the public level method. Without an
                // exception the frames skipped are LogFormat, LogFormat, WriteLog and the level
                // method (four). With an exception they are LogFormat, WriteLog and the level
                // method (three). Adding a call layer on either path makes %C name the wrong
                // frame.
                sb.Replace(LogConfig.FormatClassMethod, 
                    GetClassAndMethod(null == exception ? new StackTrace(4,true) : new StackTrace(3,true)), 0, sb.Length);

                sb.Replace(LogConfig.FormatMessage, message, 0 , sb.Length);

                if (null != exception)
                {
                    // The leading CRLF puts the "Source: Message" line and the stack trace below
                    // the message text.
                    string ex = string.Format("\r\n{0}: {1}\r\n{2}", exception.Source, exception.Message, exception.StackTrace);
                    sb.Replace(LogConfig.FormatException, ex, 0 , sb.Length);
                }
                else
                {
                    sb.Replace(LogConfig.FormatException, "", 0, sb.Length);
                }

                sb.Append("\r\n");
            }
            catch
            {
            }
            // If a step above threw, the partly built text is still returned, possibly with tokens
            // left in place.
            return sb.ToString();
        }
    }
}
