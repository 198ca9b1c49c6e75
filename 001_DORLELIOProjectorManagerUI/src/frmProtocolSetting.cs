/*
 * Lets the user pick which protocol plug-in a projector uses and shows that plug-in's setting
 * control. On Load, the combo is filled with the discovered plug-ins in the plug-in manager's sort
 * order. The control for the projector's current plug-in is then created, and only after that is
 * the selection handler attached. Each later pick rebuilds the control through the same path.
 * UI_PluginManager.CurrentPluginID carries the shown plug-in's ID to the OK handler, which writes
 * it to the projector.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using DORLELIO.ProtocolPluginPlatform;
#endregion // End.. using

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Protocol settings of one projector: the plug-in that speaks to it, with that plug-in's
    /// setting control.
    /// </summary>
    public class frmProtocolSetting : Form
    {
        #region Private variables

        private static readonly ILog m_Logger = LogManager.GetLogger();
        private readonly string m_ProjectorID;
        private readonly UI_PluginManager m_UI_PluginManager;
        private readonly UI_ProjectorManager m_UI_ProjectorManager;
        private ProtocolSettingControl m_PluginControl;
        private ComboBox cmbPlugin;
        private Label lblPlugin;
        private Button btnOK;
        private Button btnCancel;
        #endregion // End.. Private variables

        #region Properties

        /// <summary>The shown setting control (UI_PluginManager sets it).</summary>
        public ProtocolSettingControl PluginControl
        {
            get { return m_PluginControl; }
            set { m_PluginControl = value; }
        }
        #endregion // End.. Properties

        #region Work Flow Form

        public frmProtocolSetting(string projectorID, UI_PluginManager pluginManager, UI_ProjectorManager projectorManager)
        {
            m_ProjectorID = projectorID;
            m_UI_PluginManager = pluginManager;
            m_UI_ProjectorManager = projectorManager;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblPlugin = new Label();
            this.cmbPlugin = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPlugin.AutoSize = true;
            this.lblPlugin.Location = new Point(12, 15);
            this.lblPlugin.Text = Properties.Resources.frmProtocolSetting_Plugin;
            this.cmbPlugin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPlugin.DisplayMember = "PluginName";
            this.cmbPlugin.Location = new Point(100, 12);
            this.cmbPlugin.Size = new Size(260, 21);
            this.btnOK.Location = new Point(204, 236);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = Properties.Resources.frmProtocolSetting_OK;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(285, 236);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = Properties.Resources.frmProtocolSetting_Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 271);
            this.Controls.Add(this.lblPlugin);
            this.Controls.Add(this.cmbPlugin);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.Resources.frmProtocolSetting_Title;
            this.Load += new EventHandler(this.frmProtocolSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Lists the plug-ins and shows the control of the projector's own plug-in.
        /// </summary>
        private void frmProtocolSetting_Load(object sender, EventArgs e)
        {
            try
            {
                m_Logger.Info("Begin");
                List<PluginInfoForUI> plugins = m_UI_PluginManager.GetDiscoveryPluginList();
                // Sorting before filling puts the combo in the manager's comparer order rather
                // than discovery order.
                plugins.Sort(m_UI_PluginManager.SortPluginCompare);
                foreach (PluginInfoForUI plugin in plugins)
                {
                    cmbPlugin.Items.Add(plugin);
                }
                // 0: the projector's own plug-in; the ID used comes back
                int pluginID = 0;
                ShowPluginControl(ref pluginID);
                cmbPlugin.SelectedItem = m_UI_PluginManager.GetPluginInfo(pluginID);
                // Attached after SelectedItem is set, so the initial selection does not fire the
                // handler and build the control a second time.
                cmbPlugin.SelectedIndexChanged += new EventHandler(this.cmbPlugin_SelectedIndexChanged);
                m_Logger.Info("End");
            }
            catch (Exception ex)
            {
                m_Logger.Error(11400, ex);
                MessageBox.Show(string.Format(Properties.Resources.App_Run_Error, 11400),
                    Properties.Resources.MessageBox_Error_Title, MessageBoxButtons.OK);
                // Setting DialogResult on a modal form closes it, so a failed load ends the dialog
                // as cancelled.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void ShowPluginControl(ref int pluginID)
        {
            m_UI_PluginManager.CreateProtocolSettingControl(this, ref pluginID, m_ProjectorID, new Point(12, 45));
            // The ID comes back through ref, so this records the plug-in actually shown;
            // btnOK_Click saves this value, not the combo item.
            m_UI_PluginManager.CurrentPluginID = pluginID;
        }

        private void cmbPlugin_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // PluginID is a string; a non-numeric value throws, is only logged, and leaves the
                // previous control and CurrentPluginID in place.
                int pluginID = int.Parse(((PluginInfoForUI)cmbPlugin.SelectedItem).PluginID);
                ShowPluginControl(ref pluginID);
            }
            catch (Exception ex)
            {
                m_Logger.Error(11401, ex);
            }
        }

        /// <summary>
        /// Keeps the chosen plug-in on the projector.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                ProjectorInfoUpdater projector = m_UI_ProjectorManager.GetProjectorInfo(m_ProjectorID) as ProjectorInfoUpdater;
                // A result that is not a ProjectorInfoUpdater stores nothing, yet the dialog still
                // closes with OK.
                if (projector != null)
                {
                    projector.PluginID = m_UI_PluginManager.CurrentPluginID;
                }
                // btnOK has no DialogResult of its own, so this assignment is what closes the
                // dialog.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                m_Logger.Error(11402, ex);
                this.DialogResult = DialogResult.Cancel;
            }
        }
        #endregion // End.. Work Flow Form
    }
}
