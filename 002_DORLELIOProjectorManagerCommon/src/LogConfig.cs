/*
 * Holds the settings for one logger and reads them from the application configuration file. When
 * registered as a section handler, LogServiceSectionHandler turns each log element into a
 * LogConfig. It takes the name and type from attributes and reads the level, format, file, file
 * count and size limit from the value attributes of child elements. Settings an element does not
 * give keep the LogConfig defaults, and LogManager reads the resulting list.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Xml;

namespace DORLELIO.ProjectorManagerCommon
{
    namespace Config
    {
        /// <summary>
        /// 将&lt;LogModule&gt;节中信息加载到列表中。
        /// </summary>
        public class LogServiceSectionHandler : IConfigurationSectionHandler
        {
            private static readonly string TagLog = "log";
            private static readonly string TagName = "name";
            private static readonly string TagType = "type";
            private static readonly string TagLevel = "level";
            private static readonly string TagFormat = "format";
            private static readonly string TagFile = "file";
            private static readonly string TagMaxFileNum = "maxFileNum";
            private static readonly string TagMaxFileSize = "maxFileSize";
            private static readonly string TagValue = "value";

            /// <summary>
            /// Only elements named "log" add an entry, in document order, and other child nodes are
            /// skipped. A log element lacking a name or type attribute, or a maxFileNum that is not
            /// a valid unsigned 32-bit number, throws out of this method. Repeated child elements
            /// overwrite each other, so the last one wins.
            /// </summary>
            public object Create(object parent, object configContext, XmlNode section)
            {
                List<LogConfig> lstConfig = new List<LogConfig>();

                try
                {
                    foreach (XmlNode xmlNode in section.ChildNodes)
                    {
                        LogConfig logConfig = new LogConfig();

                        if (xmlNode.Name == TagLog)
                        {
                            logConfig.Name = xmlNode.Attributes[TagName].Value;
                            logConfig.Type = xmlNode.Attributes[TagType].Value;

                            foreach (XmlNode childNode in xmlNode.ChildNodes)
                            {
                                if (childNode.Name == TagLevel)
                                {
                                    string value = childNode.Attributes[TagValue].Value;

                                    // Names are matched exactly, case included, against each
                                    // Level's Name. Any other value, including a misspelled one,
                                    // selects Level.All rather than keeping the default.
                                    if (value == Level.Off.Name)
                                    {
                                        logConfig.Level = Level.Off;
                                    }
                                    else if (value == Level.Debug.Name)
                                    {
                                        logConfig.Level = Level.Debug;
                                    }
                                    else if (value == Level.Info.Name)
                                    {
                                        logConfig.Level = Level.Info;
                                    }
                                    else if (value == Level.Warn.Name)
                                    {
                                        logConfig.Level = Level.Warn;
                                    }
                                    else if (value == Level.Error.Name)
                                    {
                                        logConfig.Level = Level.Error;
                                    }
                                    else if (value == Level.Fatal.Name)
                                    {
                                        logConfig.Level = Level.Fatal;
                                    }
                                    else
                                    {
                                        logConfig.Level = Level.All;
                                    }
                                }

                                if (childNode.Name == TagFormat)
                                {
                                    logConfig.Format = childNode.Attributes[TagValue].Value;
                                }

                                if (childNode.Name == TagFile)
                                {
                                    logConfig.File = childNode.Attributes[TagValue].Value;
                                }

                                if (childNode.Name == TagMaxFileNum)
                                {
                                    logConfig.MaxFileNum = System.Convert.ToUInt32(childNode.Attributes[TagValue].Value);
                                }

                                if (childNode.Name == TagMaxFileSize)
                                {
                                    logConfig.MaxFileSize = GetMaxLogFileSize(childNode.Attributes[TagValue].Value);
                                }
                            }

                            lstConfig.Add(logConfig);
                        }
                    }
                }
                catch
                {
                    throw;
                }
                return lstConfig;
            }

            /// <summary>
            /// Accepts a product, a KB/MB suffix or a plain byte count. It returns
            /// DefaultMaxFileSize (104857600 bytes) when the value cannot be parsed or works out to
            /// zero.
            /// </summary>
            private ulong GetMaxLogFileSize(string value)
            {
                ulong maxLogSize = (ulong)0;
                string[] sizeValues;

                // For example, "1024*1024*10" multiplies 1 by each part to give 10485760. An empty
                // or non-numeric part, as in "10*", fails the conversion and selects the default.
                if (0 <= value.IndexOf('*'))
                {
                    sizeValues = value.Split('*');
                    try
                    {
                        maxLogSize = (ulong)1;
                        foreach (string itemValue in sizeValues)
                        {
                            maxLogSize *= System.Convert.ToUInt32(itemValue);
                        }
                    }
                    catch
                    {
                        maxLogSize = LogConfig.DefaultMaxFileSize;
                    }
                }
                else if ((0 <= value.IndexOf("MB")) || (0 <= value.IndexOf("KB")))
                {
                    try
                    {
                        float size = (float)0.0;
                        if (0 <= value.IndexOf("MB"))
                        {
                            size = float.Parse(value.Substring(0, value.LastIndexOf("MB")));
                            maxLogSize = System.Convert.ToUInt64(size * 1024 * 1024);
                        }
                        else if (0 <= value.IndexOf("KB"))
                        {
                            size = float.Parse(value.Substring(0, value.LastIndexOf("KB")));
                            maxLogSize = System.Convert.ToUInt64(size * 1024);
                        }
                    }
                    catch
                    {
                        maxLogSize = LogConfig.DefaultMaxFileSize;
                    }
                }
                else
                {
                    try
                    {
                        // The plain form is a byte count, so "2048" means 2048 bytes.
                        maxLogSize = System.Convert.ToUInt64(value);
                    }
                    catch
                    {
                        maxLogSize = LogConfig.DefaultMaxFileSize;
                    }
                }

                // Also covers "0", "0KB" and products with a zero factor.
                if ((ulong)0 == maxLogSize)
                {
                    maxLogSize = LogConfig.DefaultMaxFileSize;
                }

                return maxLogSize;
            }
        }
    }

    /// <summary>
    /// Settings for one logger. FileLog replaces the format tokens: %D with the time, %L with the
    /// level name, %C with the calling file and method, %M with the message and %E with the
    /// exception text.
    /// </summary>
    public class LogConfig
    {
        public static readonly string FormatDateTime = "%D";
        public static readonly string FormatLevel = "%L";
        public static readonly string FormatClassMethod = "%C";
        public static readonly string FormatMessage = "%M";
        public static readonly string FormatException = "%E";
        /// <summary>
        /// 100 × 1024 × 1024 = 104857600 bytes, used when no size is configured or the configured
        /// one is unusable.
        /// </summary>
        public static readonly ulong DefaultMaxFileSize = (ulong)1024 * 1024 * 100;

        private string m_name = string.Empty;
        private string m_type = string.Empty;
        private Level m_level = DORLELIO.ProjectorManagerCommon.Level.Off;
        private string m_format = "[%D] [%L] [%C] - %M %E";
        /// <summary>
        /// An empty path makes FileManager choose a default path and store it back here.
        /// </summary>
        private string m_file = string.Empty;
        /// <summary>
        /// Highest suffix tried when rotating: the full file is renamed with the first free number
        /// from 1 up to this value.
        /// </summary>
        private uint m_maxFileNum = 100;
        private ulong m_maxFileSize = DefaultMaxFileSize;

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public string Type
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
            }
        }

        public Level Level
        {
            get
            {
                return m_level;
            }
            set
            {
                m_level = value;
            }
        }

        public string Format
        {
            get
            {
                return m_format;
            }
            set
            {
                m_format = value;
            }
        }

        public string File
        {
            get
            {
                return m_file;
            }
            set
            {
                m_file = value;
            }
        }

        public uint MaxFileNum
        {
            get
            {
                return m_maxFileNum;
            }
            set
            {
                m_maxFileNum = value;
            }
        }

        public ulong MaxFileSize
        {
            get
            {
                return m_maxFileSize;
            }
            set
            {
                m_maxFileSize = value;
            }
        }
    }
}
