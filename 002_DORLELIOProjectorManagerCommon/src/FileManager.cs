/*
 * Resolves the log file path, rotates the file by renaming it once it reaches the size limit, and
 * appends text to it. WriteFile takes an instance lock, and OpenFile then resolves the path
 * through CurrentFilePathName. That getter creates a missing file with an added Everyone modify
 * rule, or falls back to a default path. The LogConfig in Config is shared state: the getter can
 * overwrite its File value, and rotation reads its limits. A derived class must set Config before
 * any file member is used.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Permissions;

namespace DORLELIO.ProjectorManagerCommon
{
    public abstract class FileManager
    {
        protected LogConfig m_config;
        protected LogConfig Config
        {
            get
            {
                return m_config;
            }
            set
            {
                m_config = value;
            }
        }

        public virtual string CurrentFilePathName
        {
            get
            {
                if (!String.IsNullOrEmpty(Config.File))
                {
                    // A new file is created with a rule granting Everyone modify rights, so other
                    // accounts on the machine can keep writing the same log but not change its rights.
                    if (!File.Exists(Config.File))
                    {
                        try
                        {
                            string dpath = Path.GetDirectoryName(Config.File);
                            // The rules are read from the log's directory, so the new file gets
                            // the directory's access rules plus the Everyone entry.
                            FileSecurity fSecurity = new FileSecurity(dpath, AccessControlSections.Access);
                            FileSystemAccessRule rule = new FileSystemAccessRule("Everyone", FileSystemRights.Modify, AccessControlType.Allow);
                            fSecurity.AddAccessRule(rule);
                            using (FileStream fileStream1 = new FileStream(Config.File, FileMode.Create, FileSystemRights.FullControl, FileShare.None, 8, FileOptions.None, fSecurity))
                            {
                            }
                            FileInfo finfo = new FileInfo(Config.File);
                            if (finfo.IsReadOnly)
                            {
                                finfo.Attributes = FileAttributes.Normal;
                            }
                            return Config.File;
                        }
                        catch
                        { }
                    }
                    else
                    {
                        return Config.File;
                    }
                }

                // Reached with an empty File setting or after creating the configured file failed.
                // Config.File is overwritten here, so later calls keep using the default path.
                return GetDefaultPathName();
            }
        }

        protected virtual string GetDefaultPathName()
        {
            // A process named "Viewer" gives Viewer.log in the Windows Forms common application
            // data folder. The file itself is created on a later pass through the getter or
            // OpenFile.
            Config.File = Application.CommonAppDataPath + "\\" + Process.GetCurrentProcess().ProcessName + ".log";
            return Config.File;
        }

        protected virtual FileStream OpenFile()
        {
            try
            {
                if (File.Exists(CurrentFilePathName))
                {
                    FileInfo finfo = new FileInfo(Config.File);
                    if (finfo.IsReadOnly)
                    {
                        finfo.Attributes = FileAttributes.Normal;
                    }

                    // With the default limit of 104857600 bytes, a file that large is renamed to
                    // the first free numbered name, and an empty file takes its place. Existing
                    // numbered files are never shifted. If every name from 1 to MaxFileNum exists,
                    // nothing is renamed and writing continues into the same file.
                    if (Config.MaxFileSize <= (ulong)finfo.Length)
                    {
                        for (int i = 1; i <= Config.MaxFileNum; i++)
                        {
                            // The number goes before the extension, e.g. "app.log" with i = 3
                            // gives "app3.log"; a name with no extension gets it at the end.
                            int dot = Path.HasExtension(Config.File) ? Config.File.LastIndexOf(".") : Config.File.Length;
                            string name = Config.File.Substring(0, dot) + Convert.ToString(i) + Config.File.Substring(dot);
                            if (!File.Exists(name))
                            {
                                File.Move(CurrentFilePathName, name);
                                break;
                            }
                        }
                    }
                }

                if (!String.IsNullOrEmpty(Config.File) && !File.Exists(CurrentFilePathName))
                {
                    try
                    {
                        string dpath = Path.GetDirectoryName(CurrentFilePathName);
                        FileSecurity fSecurity = new FileSecurity(dpath, AccessControlSections.Access);
                        FileSystemAccessRule rule = new FileSystemAccessRule("Everyone", FileSystemRights.Modify, AccessControlType.Allow);
                        fSecurity.AddAccessRule(rule);
                        using (FileStream fileStream1 = new FileStream(CurrentFilePathName, FileMode.Create, FileSystemRights.FullControl, FileShare.None, 8, FileOptions.None, fSecurity))
                        {
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // FileShare.Read lets other processes read the log while it is open, and
                // OpenOrCreate leaves the position at the start.
                FileStream ofs = File.Open(CurrentFilePathName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                return ofs;
            }
            catch
            {
                throw;
            }
        }

        protected virtual void WriteFile(string message)
        {
            try
            {
                // Serializes writes from threads sharing this instance, so each record opens,
                // appends and closes the file on its own.
                lock (this)
                {
                    using (FileStream ofs = OpenFile())
                    using (StreamWriter sw = new StreamWriter(ofs, Encoding.Default))
                    {
                        // Seeking to the end makes each write an append; without it the record
                        // would overwrite the start of the file.
                        sw.BaseStream.Seek(0, SeekOrigin.End);
                        sw.Write(message);
                        sw.Flush();
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds "File.Method" from the first frame, using the source file name without directory
        /// or extension. For example, "C:\src\MainForm.cs" and OnLoad give "MainForm.OnLoad".
        /// Without file information only the method name appears, and an empty trace gives an empty
        /// string.
        /// </summary>
        protected string GetClassAndMethod(StackTrace st)
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (0 < st.FrameCount)
                {
                    StackFrame sf = st.GetFrame(0);
                    if (!String.IsNullOrEmpty(sf.GetFileName()))
                    {
                        int index = sf.GetFileName().LastIndexOf("\\") + 1;
                        int count = sf.GetFileName().LastIndexOf(".") - index;
                        sb.Append(sf.GetFileName().Substring(index, count));
                    }

                    if (0 < sb.Length)
                    {
                        sb.Append(".");
                    }

                    sb.Append(sf.GetMethod().Name);
                }
            }
            catch
            {
            }
            
            return sb.ToString();
        }
    }
}
