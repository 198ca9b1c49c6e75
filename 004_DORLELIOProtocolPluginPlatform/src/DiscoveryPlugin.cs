using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DORLELIO.ProtocolPluginPlatform
{
    /// <summary>
    /// Subclasses implement discovery as handle-based requests: start one, poll its status, then
    /// fetch results or cancel it using the same handle.
    /// </summary>
    public abstract class DiscoveryPlugin : IDisposable
    {
        private int m_PluginID;
        private string m_PluginName;
        private string m_PluginVersion;

        private string m_PluginFileName;
        private string m_FileVersion;
        
        #region API
        public int PluginID
        {
            get {
                return m_PluginID; 
            }
        }
        public string PluginName
        {
            get {
                return m_PluginName; 
            }
        }
        public string PluginVersion
        {
            get { 
                return m_PluginVersion;
            }
        }
        public string PluginFileName
        {   
            get {
                return m_PluginFileName; 
            }
        }
        public string FileVersion
        {
            get {
                return m_FileVersion; 
            }
        }
        /// <summary>
        /// 检索投影仪。
        /// </summary>
        /// <returns>检索投影仪操作的句柄</returns>
        abstract public RequestHandle DiscoveryProjector();
        /// <summary>
        /// 检索详细投影仪信息。
        /// </summary>
        /// <param name="projInfoUpdater">待检索的投影仪信息</param>
        /// <returns>检索详细投影仪信息操作的句柄</returns>
        abstract public RequestHandle GetDetailInfo(List<ProjectorInfoUpdater> projInfoUpdater);
        /// <summary>
        /// 获取操作状态。
        /// </summary>
        /// <param name="reqHandle">操作句柄</param>
        /// <returns>操作状态</returns>
        abstract public RequestStatus GetRequestStatus(RequestHandle reqHandle);
        /// <summary>
        /// 获取操作结果。
        /// </summary>
        /// <param name="reqHandle">操作句柄</param>
        /// <returns>投影仪信息</returns>
        abstract public List<ProjectorInfoUpdater> GetProjectorResult(RequestHandle reqHandle);
        /// <summary>
        /// 取消操作。
        /// </summary>
        /// <param name="reqHandle">操作句柄</param>
        abstract public void Cancel(RequestHandle reqHandle);
        /// <summary>
        /// 生成设置窗口。
        /// </summary>
        /// <returns>设置窗口</returns>
        abstract public Form CreateDiscoverySettingForm();
        /// <summary>
        /// 生成设置控件。
        /// </summary>
        /// <param name="projInfoUpdater">要生成控制页面的投影仪</param>
        /// <returns>设置控件</returns>
        abstract public ProtocolSettingControl CreateProtocolSettingControl(ProjectorInfoUpdater projInfoUpdater);
        #endregion
        
        #region constructor
        /// <summary>
        /// Identity values are stored as given, with no validation; they are fixed for the plugin's
        /// lifetime because the properties have no setters.
        /// </summary>
        public DiscoveryPlugin(int PluginID, string PluginName, string PluginVersion)
        {
            m_PluginID = PluginID;
            m_PluginName = PluginName;
            m_PluginVersion = PluginVersion;
            // The file name and version describe the file of the plugin's own class. A plugin loaded
            // from decrypted bytes has no file, so the running executable stands in for it.
            string strLocation = GetType().Assembly.Location;
            if (string.IsNullOrEmpty(strLocation))
            {
                strLocation = Environment.GetCommandLineArgs()[0];
            }
            m_PluginFileName = System.IO.Path.GetFileName(strLocation);
            // GetVersionInfo throws FileNotFoundException if that path cannot be resolved, which
            // makes construction of every plugin fail.
            System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(strLocation);
            // FileVersion is null when the assembly carries no version resource.
            m_FileVersion = versionInfo.FileVersion;
        }
        #endregion

        #region IDisposable 成员
        /// <summary>
        /// 释放插件
        /// </summary>
        abstract public void Dispose();
        #endregion
    }
}
