using System.Windows.Forms;

namespace DORLELIO.ProtocolPluginPlatform
{
    /// <summary>
    /// Base of the protocol setting controls that plug-ins return from
    /// DiscoveryPlugin.CreateProtocolSettingControl; the host finds a plug-in's control by PluginID.
    /// </summary>
    public class ProtocolSettingControl : UserControl
    {
        private int m_PluginID;

        /// <summary>
        /// ID of the plug-in that created the control.
        /// </summary>
        public int PluginID
        {
            get
            {
                return m_PluginID;
            }
            set
            {
                m_PluginID = value;
            }
        }
    }
}
