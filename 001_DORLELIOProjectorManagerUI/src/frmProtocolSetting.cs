using System.Windows.Forms;
using DORLELIO.ProtocolPluginPlatform;

namespace DORLELIO.ProjectorManagerUI
{
    public partial class frmProtocolSetting : Form
    {
        private ProtocolSettingControl m_PluginControl;

        public ProtocolSettingControl PluginControl
        {
            get { return m_PluginControl; }
            set { m_PluginControl = value; }
        }
    }
}
