/*
 * Holds one plugin's ID, name and version as strings, which
 * ProtocolPluginManager.GetProtocolPluginList builds from each loaded plugin and hands to the GUI.
 */
using System;


namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// プラグイン情報
    /// 
    /// GUIへの提供用
    /// </summary>
    public class PluginInfoForUI
    {
        #region public宣言
        /// <summary>
        /// Set only by the constructor, and each property below exposes its field through a getter
        /// only, so a record never changes once built.
        /// </summary>
        private string m_pluginID;
        /// <summary>
        /// プラグインID
        /// </summary>
        public String PluginID
        {
            get
            {
                return m_pluginID;
            }
        }

        private string m_PluginName;
        /// <summary>
        /// プラグイン名
        /// </summary>
        public String PluginName
        {
            get
            {
                return m_PluginName;
            }
        }

        private string m_PluginVersion;
        /// <summary>
        /// プラグインVersion
        /// </summary>
        public String PluginVersion
        {
            get
            {
                return m_PluginVersion;
            }
        }
        #endregion

        /// <summary>
        /// プラグイン情報管理クラスのコンストラクタ
        /// </summary>
        /// <param name="id">プラグインID</param>
        /// <param name="name">プラグイン名</param>
        /// <param name="version">プラグインVersion</param>
        public PluginInfoForUI(String id, String name, String version)
        {
            // Values are stored as given, with no null or empty checks, so a null name reaches the
            // GUI as null.
            m_pluginID = id;
            m_PluginName = name;
            m_PluginVersion = version;
        }
    }
}
