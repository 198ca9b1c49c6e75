/*
 * Picks the application's logger from the first entry of the LogModule section. By reflection it
 * calls a public static GetInstance on the type that entry names, passing the entry. A missing
 * section, an empty list or any failure in that lookup or call falls back to FileLog with its
 * existing or default settings.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Generic;

namespace DORLELIO.ProjectorManagerCommon
{
    public sealed class LogManager
    {
        private LogManager()
        {
        }

        private static readonly string StrLogServiceSection = "LogModule";
        private static readonly string StrGetInstance = "GetInstance";

        public static ILog GetLogger()
        {
            try
            {
                List<LogConfig> lstConfig = ConfigurationManager.GetSection(StrLogServiceSection) as List<LogConfig>;
                if ((null != lstConfig) && (0 < lstConfig.Count))
                {
                    Type type = Type.GetType(lstConfig[0].Type, true);
                    System.Reflection.MethodInfo method = type.GetMethod(StrGetInstance);
                    object[] args = new object[] { lstConfig[0] };
                    return method.Invoke(null, args) as ILog;
                }
            }
            catch
            {
            }
            return FileLog.GetInstance(null);
        }
    }
}
