/*
 * Gives the UI one shared wrapper around the engine's ProtocolPluginManager.
 * GetPluginManagerInstance creates it on the first call and binds the ProjectorInfoManager passed
 * then. GetDiscoveryPluginList fetches the plugin list and caches it in m_PluginList, which
 * GetPluginInfo then searches, so the list must be fetched first. CreateProtocolSettingControl
 * reuses or creates a plugin's setting control on a frmProtocolSetting and makes it the form's one
 * visible plugin control. Each public method logs Begin and End, and on an exception it logs the
 * exception with its own error code and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using DORLELIO.ProtocolPluginPlatform;
using System.Windows.Forms;
using System.Drawing;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Use to manage PluginInfoForUI, call PluginManager's method.
    /// </summary>
    public class UI_PluginManager
    {
        #region m_Fields

        /// <summary>
        /// Single shared instance; it stays null until GetPluginManagerInstance first runs.
        /// </summary>
        private static UI_PluginManager m_UI_PluginManager = null;
        /// <summary>
        /// Null until GetDiscoveryPluginList assigns it; each later call replaces it with the list
        /// the engine returns.
        /// </summary>
        private List<PluginInfoForUI> m_PluginList;
        /// <summary>
        /// Used only in GetPluginInfo's error message; the search itself matches on the pluginID
        /// argument.
        /// </summary>
        private int m_CurrentPluginID = 0;

        /// <summary>
        /// To manage the plugin.
        /// </summary>
        private ProjectorInfoManager m_ProjectorInfoManager;

        /// <summary>
        /// Use to write logs.
        /// </summary>
        private static readonly ILog m_Logger = LogManager.GetLogger();

        #endregion

        #region Properties

        /// <summary>To get and set the current plugin ID</summary>
        public int CurrentPluginID
        {
            get
            {
                return m_CurrentPluginID;
            }
            set
            {
                m_CurrentPluginID = value;
            }
        }

        /// <summary>To get the current plugin list</summary>
        public List<PluginInfoForUI> PluginList
        {
            get
            {
                return m_PluginList;
            }
        }

        /// <summary>To set the information manager.</summary>
        public ProjectorInfoManager InfoManager
        {
            get
            {
                return m_ProjectorInfoManager;
            }
            set
            {
                m_ProjectorInfoManager = value;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Use to create a singleton instance.
        /// </summary>
        private UI_PluginManager()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Get the UI_PluginManager.
        /// </summary>
        /// <returns>UI_PluginManager instance.</returns>
        public static UI_PluginManager GetPluginManagerInstance(ProjectorInfoManager infoManager)
        {
            try
            {
                m_Logger.Info("Begin");
                
                // Only the first call stores infoManager, so later callers' arguments are ignored;
                // the InfoManager setter can still replace it.
                if (m_UI_PluginManager == null)
                {
                    m_UI_PluginManager = new UI_PluginManager();
                    m_UI_PluginManager.InfoManager = infoManager;
                }
               
                m_Logger.Info("End");

                return m_UI_PluginManager;
            }
            catch (Exception exc)
            {
                m_Logger.Error(12300, exc);
                throw;
            }
            
        }

        /// <summary>
        /// Create protocol setting control.
        /// </summary>
        /// <param name="frm">Form that the control locate.</param>
        /// <param name="pluginID">ProtocolPlugin ID.</param>
        /// <param name="projectorID">Projector ID.</param>
        /// <param name="location">Control location.</param>
        public void CreateProtocolSettingControl(frmProtocolSetting frm, ref int pluginID, string projectorID, Point location)
        {
            try
            {
                m_Logger.Info("Begin");
                ProtocolSettingControl proSettingControl = null;
                // Looks for a control already added to the form for this plugin, so returning to a
                // plugin reuses the same control object and what was entered in it.
                foreach (Control control in frm.Controls)
                {
                    ProtocolSettingControl tmpProSettingControl = control as ProtocolSettingControl;
                    if ((tmpProSettingControl != null) && (tmpProSettingControl.PluginID == pluginID))
                    {
                        proSettingControl = tmpProSettingControl;
                        break;
                    }
                }

                if (proSettingControl == null)
                {
                    // pluginID is passed by ref, so the engine may change it, and the changed
                    // value goes back to the caller; the search above used the value from before
                    // this call.
                    proSettingControl = m_ProjectorInfoManager.ProtocolPluginManager.CreateProtocolSettingControl(ref pluginID, projectorID);
                    proSettingControl.Location = location;

                    proSettingControl.TabIndex = 1;
                    frm.Controls.Add(proSettingControl);
                }

                if (proSettingControl != null)
                {
                    // The previous control is only hidden, not removed, so it stays in
                    // frm.Controls for the search above to find on a later call.
                    if (frm.PluginControl != null)
                    {
                        frm.PluginControl.Visible = false;
                        frm.PluginControl = null;
                    }
                    frm.PluginControl = proSettingControl;
                    frm.PluginControl.Visible = true;
                }
                m_Logger.Info("End");
            }
            catch (Exception exc)
            {
                m_Logger.Error(12301, exc);
                throw;
            }
        }

        /// <summary>
        /// Create Discovery plugin's setting form.
        /// </summary>
        /// <param name="pluginID">Discovery plugin ID.</param>
        /// <returns>Form of Discovery plugin's setting.</returns>
        public Form CreateDiscoverySettingForm(int pluginID)
        {
            try
            {
                m_Logger.Info("Begin");

                // Each call asks the engine for a new form; nothing is cached here.
                Form retDiscoverySettingForm = m_ProjectorInfoManager.ProtocolPluginManager.CreateDiscoverySettingForm(pluginID);

                m_Logger.Info("End");

                return retDiscoverySettingForm;
            }
            catch (Exception exc)
            {
                m_Logger.Error(12302, exc);
                throw;
            }
        }

        /// <summary>To get the discovery plugin list</summary>
        /// <returns>Discovery plugin list.</returns>
        public List<PluginInfoForUI> GetDiscoveryPluginList()
        {
            try
            {
                m_Logger.Info("Begin");

                // GetPluginInfo searches this cached list, so call this method again after the
                // engine's plugins change.
                m_PluginList = m_ProjectorInfoManager.ProtocolPluginManager.GetProtocolPluginList();

                m_Logger.Info("end");
                return m_PluginList;
            }
            catch (Exception exc)
            {
                m_Logger.Error(12303, exc);
                throw;
            }
        }

        /// <summary>To get the Plugin Information by the current plugin ID.</summary>
        /// <param name="pluginID">The plugin ID.</param>
        /// <returns>Plugin information.</returns>
        public PluginInfoForUI GetPluginInfo(int pluginID)
        {
            try
            {
                m_Logger.Info("Begin");
                // If the list was never fetched, m_PluginList is null and this loop throws, which
                // the catch logs and rethrows. A match needs exact string equality, so pluginID 3
                // matches "3" but not "03"; returning here skips the End log.
                foreach (PluginInfoForUI tmpPlugin in m_PluginList)
                {
                    if (tmpPlugin.PluginID == pluginID.ToString())
                    {
                        return tmpPlugin;
                    }
                }

                m_Logger.Info("End");
                // The ArgumentException built here is caught just below, logged with 12304 and
                // rethrown to the caller.
                StringBuilder strErrMsg = new StringBuilder();
                strErrMsg.Append("ErrorCode :");
                strErrMsg.Append(12304);
                strErrMsg.Append(" Can't get DiscoveryPlugin by m_CurrentPluginID = ");
                strErrMsg.Append(m_CurrentPluginID);
                throw new ArgumentException(strErrMsg.ToString());
            }
            catch (Exception exc)
            {
                m_Logger.Error(12304, exc);
                throw;
            }
        }

        /// <summary>
        /// To Sort the Plugin Availability by the plugin ID.
        /// </summary>
        /// <param name="plugin1">Plugin1.</param>
        /// <param name="plugin2">Plugin2.</param>
        /// <returns>Int : if plugin1.ID = plugin2.ID, return 0.
        ///                if plugin1.ID > plugin2.ID, return 1.
        ///                if plugin1.ID < plugin2.ID, return -1.</returns>
        public int SortPluginCompare(PluginInfoForUI plugin1, PluginInfoForUI plugin2)
        {
            // The signature fits Comparison<PluginInfoForUI>, so the method can be passed to
            // List.Sort.
            try
            {
                m_Logger.Info("Begin");
                int retInt = 0;
                // A null entry sorts before any non-null entry, and two nulls compare equal.
                if ((plugin1 == null) && (plugin2 == null))
                {
                    retInt = 0;
                }
                else if ((plugin1 != null) && (plugin2 == null))
                {
                    retInt = 1;
                }
                else if ((plugin1 == null) && (plugin2 != null))
                {
                    retInt = -1;
                }
                else if (0 < plugin1.PluginID.CompareTo(plugin2.PluginID))
                {
                    // IDs compare as strings, not numbers, so "10" sorts before "9" because '1'
                    // comes before '9'.
                    retInt = 1;
                }
                else if (0 == plugin1.PluginID.CompareTo(plugin2.PluginID))
                {
                    retInt = 0;
                }
                else
                {
                    retInt = -1;
                }
                m_Logger.Info("End");

                return retInt;
            }
            catch (Exception exc)
            {
                m_Logger.Error(12305, exc);
                throw;
            }
        }
        #endregion
    }
}
