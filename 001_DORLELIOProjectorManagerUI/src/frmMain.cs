/*
 * The main window joins the engine's UI managers to a group list, a projector grid, and the menus.
 * frmMain_Load creates the engine and the managers, loads the saved intervals and column layout,
 * fills both lists, and starts the timers. frmMain_FormClosing stops the timers, cancels any
 * running job, saves, and frees the engine. Shared state drives the rest: m_CurrentGroupID chooses
 * which group's projectors are listed, and m_RunningProcess lets only one discovery or refresh run
 * and sets the View menu. m_SuspendForm sends timer ticks to an open dialog instead. Menu items
 * are found by enum values used as indexes, so item order must match those enums.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
#endregion // End.. using

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Main window: the group list, the projector list of the chosen group, and the menus that
    /// join every job of the program.
    /// </summary>
    public partial class frmMain : Form
    {
        #region Private variables

        /// <summary>
        /// One static logger is shared by every instance. The texts "Begin" and "End" mark where a
        /// method starts and finishes in the log.
        /// </summary>
        private static readonly ILog m_Logger = LogManager.GetLogger();

        /// <summary>The engine, held for the life of the program.</summary>
        private ProjectorInfoManager m_InfoManager = null;
        /// <summary>
        /// Each manager is obtained in frmMain_Load through a Get...Instance call that is given
        /// m_InfoManager. They stay null until that call succeeds.
        /// </summary>
        private UI_ProjectorManager m_UI_ProjectorManager = null;
        private UI_GroupManager m_UI_GroupManager = null;
        private UI_PluginManager m_UI_PluginManager = null;
        private UI_ProjectorDiscovery m_UI_ProjectorDiscovery = null;
        private UI_HeaderListManager m_UI_HeaderListManager = null;

        /// <summary>Group whose projectors are listed.</summary>
        private int m_CurrentGroupID = (int)DefaultGroupID.ALL;

        /// <summary>The discovery or refresh that runs (NONE: neither).</summary>
        private SuspendAutomaticProcessForm.AutomaticProcess m_RunningProcess = SuspendAutomaticProcessForm.AutomaticProcess.NONE;

        /// <summary>Open dialog that holds the timers' processes.</summary>
        private SuspendAutomaticProcessForm m_SuspendForm = null;

        #endregion // End.. Private variables

        #region Work Flow Form

        /// <summary>
        /// creates the main window
        /// </summary>
        public frmMain()
        {
            // Only the controls are built here. The engine is created in frmMain_Load, so handlers
            // that can run without it first check m_InfoManager for null.
            InitializeComponent();
        }

        /// <summary>
        /// Start-up: the engine, the UI managers, the saved intervals and layout, then the lists.
        /// A failure shows its public error code and ends the program.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Any failure during start-up is shown with its public code, and then the window
            // closes. Close raises FormClosing, which returns early only if m_InfoManager was
            // never set.
            try
            {
                m_Logger.Info("Begin");
                // Panel1 is the fixed panel, so the group list keeps this width of 200 pixels when
                // the window is resized.
                splMain.SplitterDistance = 200;

                // plug-ins are found under the program's folder
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

                // The engine must exist before the managers, because each manager is created with
                // it. The discovery manager also receives DiscoveryUpdateResult, the callback that
                // reports results.
                m_InfoManager = ProjectorInfoManager.GetProInfoManager();
                m_UI_ProjectorManager = UI_ProjectorManager.GetProjectorManagerInstance(m_InfoManager);
                m_UI_GroupManager = UI_GroupManager.GetGroupManagerInstance(m_InfoManager);
                m_UI_PluginManager = UI_PluginManager.GetPluginManagerInstance(m_InfoManager);
                // This runs before AddDiscoverySettingItems, which builds its menu from
                // PluginList.
                m_UI_PluginManager.GetDiscoveryPluginList();
                m_UI_ProjectorDiscovery = UI_ProjectorDiscovery.GetProjectorDiscoveryInstance(m_InfoManager, DiscoveryUpdateResult);
                m_UI_HeaderListManager = UI_HeaderListManager.GetHeaderListManagerInstance();

                // The intervals must be loaded before StartTimers reads DiscoveryInterval and
                // UpdateInterval.
                m_UI_ProjectorDiscovery.LoadIntervalInfo();
                // The column layout is applied before the first RefreshProjectorList, which ends
                // by sorting through the same manager.
                m_UI_HeaderListManager.LoadHeaderList(dgvProjector, this);

                // The order matters. RefreshGroupList checks m_CurrentGroupID before
                // RefreshProjectorList uses it. SetViewMenu runs once m_InfoManager is set, so
                // discovery and refresh become enabled. The timers start last, once everything
                // they call exists.
                AddDiscoverySettingItems();
                RefreshGroupList();
                RefreshProjectorList();
                SetViewMenu();
                StartTimers();

                m_Logger.Info("End");
            }
            catch (Exception ex)
            {
                // 10000 is the internal code written to the log. The user only sees the public
                // code chosen by GetPublicErrorCode.
                m_Logger.Error(10000, ex);
                ShowError(GetPublicErrorCode(ex));
                Close();
            }
        }

        /// <summary>
        /// Saves the layout, the intervals and the projector and group lists, then frees the engine.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_Logger.Info("Begin");
            // The timers stop first so that no tick can start a discovery or refresh while the
            // window is shutting down.
            tmrDiscovery.Stop();
            tmrUpdate.Stop();
            // m_InfoManager is null if start-up failed before the engine was created, or if this
            // cleanup has already run. Either way there is nothing to save or free.
            if (m_InfoManager == null)
            {
                return;
            }
            // A running discovery or refresh is cancelled before anything is saved or the engine
            // is finalized.
            CancelProcess();
            // Each step has its own try, so one failed save does not skip the next step. A failure
            // is shown, but closing is never cancelled.
            try
            {
                m_UI_HeaderListManager.SaveHeaderList(dgvProjector, this);
            }
            catch (Exception ex)
            {
                m_Logger.Error(10001, ex);
                ShowError(PublicErrorCode.ERRNO_DATA_SAVE_HEADERLIST);
            }
            try
            {
                m_UI_ProjectorDiscovery.SaveIntervalInfo();
            }
            catch (Exception ex)
            {
                m_Logger.Error(10002, ex);
                ShowError(PublicErrorCode.ERRNO_DATA_SAVE_INTERVALLIST);
            }
            try
            {
                // A PluginException is reported as ERRNO_PLUGIN_UNLOAD. Any other exception is
                // mapped by GetPublicErrorCode, which also knows the list save exceptions.
                m_InfoManager.FinalizeInstance();
            }
            catch (Exception ex)
            {
                m_Logger.Error(10003, ex);
                ShowError((ex is PluginException) ? PublicErrorCode.ERRNO_PLUGIN_UNLOAD : GetPublicErrorCode(ex));
            }
            // Dispose runs even if finalizing failed. Setting the field to null makes later
            // callbacks and menu openings treat the engine as gone.
            m_InfoManager.Dispose();
            m_InfoManager = null;
            m_Logger.Info("End");
        }

        #endregion // End.. Work Flow Form

        #region Lists

        /// <summary>
        /// Fills the group list: the default groups, then the user and smart groups.
        /// </summary>
        private void RefreshGroupList()
        {
            m_Logger.Info("Begin");
            // The default groups keep the order the manager returns them in. Only the user and
            // smart groups are merged and sorted by ID, then added after the defaults. For
            // example, user group 12 and smart group 7 are listed as 7, then 12.
            List<ProjectorGroup> groups = m_UI_GroupManager.GetDefaultGroupList();
            List<ProjectorGroup> otherGroups = m_UI_GroupManager.GetUserGroupList();
            otherGroups.AddRange(m_UI_GroupManager.GetSmartGroupList());
            // The anonymous delegate compares by GroupID, so groups of different types with close
            // IDs mix in numeric order.
            otherGroups.Sort(delegate(ProjectorGroup x, ProjectorGroup y) { return x.GroupID.CompareTo(y.GroupID); });
            groups.AddRange(otherGroups);

            // The current group may have been deleted since the last fill. Falling back to ALL
            // keeps some row selectable by the loop below.
            if (m_UI_GroupManager.GetProjectorGroup(m_CurrentGroupID) == null)
            {
                m_CurrentGroupID = (int)DefaultGroupID.ALL;
            }

            // BeginUpdate and EndUpdate hold back repainting while all the items are replaced.
            lvGroup.BeginUpdate();
            lvGroup.Items.Clear();
            foreach (ProjectorGroup group in groups)
            {
                // The image index is a GroupIconEnum value, which must match the order of
                // imgLstGroup. The Tag holds the group ID that lvGroup_SelectedIndexChanged reads.
                ListViewItem item = new ListViewItem(group.GroupName, (int)GetGroupIcon(group));
                item.Tag = group.GroupID;
                lvGroup.Items.Add(item);
                if (group.GroupID == m_CurrentGroupID)
                {
                    // If this raises SelectedIndexChanged, the handler sees the same ID as
                    // m_CurrentGroupID and does not reload the grid.
                    item.Selected = true;
                }
            }
            lvGroup.EndUpdate();
            m_Logger.Info("End");
        }

        /// <summary>
        /// Icon of a group in the group list.
        /// </summary>
        private static GroupIconEnum GetGroupIcon(ProjectorGroup group)
        {
            // User and smart groups never get an icon. Among the default groups, ALL and any ID
            // not named below also fall through to NONE.
            if (group.GetGroupTypeEnum() != GroupTypeEnum.DEFAULT)
            {
                return GroupIconEnum.NONE;
            }
            switch ((DefaultGroupID)group.GroupID)
            {
                case DefaultGroupID.USE:
                    return GroupIconEnum.POWER_ON;
                case DefaultGroupID.NOUSE:
                    return GroupIconEnum.POWER_OFF;
                case DefaultGroupID.DISCONNECT:
                    return GroupIconEnum.DISCONNECTED;
                case DefaultGroupID.WARNING:
                    return GroupIconEnum.ERROR;
                case DefaultGroupID.REPLACELAMP:
                    return GroupIconEnum.REPLACELAMP;
                default:
                    return GroupIconEnum.NONE;
            }
        }

        /// <summary>
        /// Lists the projectors of the current group, keeping the sort and the selection.
        /// </summary>
        private void RefreshProjectorList()
        {
            m_Logger.Info("Begin");
            // The selection is read before the rows are cleared, then restored row by row by
            // projector ID. This keeps it even though the row order may change.
            List<string> selectedIDs = GetSelectedProjectorIDs();
            dgvProjector.Rows.Clear();
            foreach (ProjectorInfo info in m_UI_GroupManager.GetProjectorList(m_CurrentGroupID))
            {
                // Rows.Add() returns the new row's index. The cells are then filled by
                // ProjectorHeaderEnum values, which must match the order in which
                // InitializeComponent added the columns.
                int rowIndex = dgvProjector.Rows.Add();
                DataGridViewRow row = dgvProjector.Rows[rowIndex];
                row.Cells[(int)ProjectorHeaderEnum.ID].Value = info.ProjectorID;
                // The manager turns the error type and the power status into one index in
                // imgLstProjector.
                row.Cells[(int)ProjectorHeaderEnum.ICON].Value = imgLstProjector.Images[m_UI_ProjectorManager.TransferProejctorIconIndex(info.ErrorType, info.Status)];
                row.Cells[(int)ProjectorHeaderEnum.NAME].Value = info.ProjectorName;
                row.Cells[(int)ProjectorHeaderEnum.STATUS].Value = m_UI_ProjectorManager.TransferStatus(info.Status);
                row.Cells[(int)ProjectorHeaderEnum.INPUT].Value = info.InputSignalName;
                row.Cells[(int)ProjectorHeaderEnum.PRODUCT_NAME].Value = info.ProductName;
                row.Cells[(int)ProjectorHeaderEnum.LOCATION].Value = info.Place;
                // An unknown IP address is shown as an empty cell instead of failing on ToString.
                row.Cells[(int)ProjectorHeaderEnum.IP_ADDERSS].Value = (info.IPAddress == null) ? string.Empty : info.IPAddress.ToString();
                row.Cells[(int)ProjectorHeaderEnum.COMMENT].Value = info.Comment;
                row.Cells[(int)ProjectorHeaderEnum.WEB_LINK].Value = info.WebLink;

                // This cast depends on the LAMP and AIR_FILTER columns being created as
                // TextAndImageColumn. The lamp cell shows two hours-and-icon pairs, one for each
                // lamp.
                TextAndImageCell lampCell = (TextAndImageCell)row.Cells[(int)ProjectorHeaderEnum.LAMP];
                lampCell.Value1 = GetHours(info.Lamp1UseTimeTotalRounding);
                lampCell.Image1 = imgLstProjector.Images[(int)GetLampIcon(info.Lamp1Status)];
                lampCell.Value2 = GetHours(info.Lamp2UseTimeTotalRounding);
                lampCell.Image2 = imgLstProjector.Images[(int)GetLampIcon(info.Lamp2Status)];
                // The tooltip text comes from lamp 1's status only.
                lampCell.ToolTipText = m_UI_ProjectorManager.TransferLampStatusForToolTip(info.Lamp1Status);

                TextAndImageCell filterCell = (TextAndImageCell)row.Cells[(int)ProjectorHeaderEnum.AIR_FILTER];
                // The filter cell uses only the first pair.
                filterCell.Value1 = GetHours(info.FilterUseTimeRounding);
                filterCell.Image1 = imgLstProjector.Images[(int)GetFilterIcon(info.FilterStatus)];
                filterCell.ToolTipText = m_UI_ProjectorManager.TransferFilterStatusForToolTip(info.FilterStatus);

                // Selected is set on every row. A row the grid might select by itself when it is
                // added becomes unselected unless its ID was selected before.
                row.Selected = selectedIDs.Contains(info.ProjectorID);
            }
            // The rows were added in the manager's order, so the saved sort is applied again at
            // the end.
            m_UI_HeaderListManager.SortHeaderList(dgvProjector);
            m_Logger.Info("End");
        }

        /// <summary>
        /// Hours text of the lamp and filter cells ("" when unknown).
        /// </summary>
        private static string GetHours(string hours)
        {
            // For example, "1200" becomes "1200H", and both null and "" become "".
            return string.IsNullOrEmpty(hours) ? string.Empty : hours + "H";
        }

        /// <summary>
        /// REPLACE and OBTORREPLACE share the replace icon. Any other lamp status shows the normal
        /// icon.
        /// </summary>
        private static ProjectorIconEnum GetLampIcon(LampStatusEnum status)
        {
            switch (status)
            {
                case LampStatusEnum.OBTAIN:
                    return ProjectorIconEnum.LAMP_OBTAIN;
                case LampStatusEnum.REPLACE:
                case LampStatusEnum.OBTORREPLACE:
                    return ProjectorIconEnum.LAMP_REPLACE;
                default:
                    return ProjectorIconEnum.LAMP_FILTER_NORMAL;
            }
        }

        /// <summary>
        /// All three filter states that need attention share one icon. Every other status shows the
        /// normal icon.
        /// </summary>
        private static ProjectorIconEnum GetFilterIcon(FilterStatusEnum status)
        {
            switch (status)
            {
                case FilterStatusEnum.CLEANING:
                case FilterStatusEnum.REPLACE:
                case FilterStatusEnum.CLEANORREPLACE:
                    return ProjectorIconEnum.AIR_FILTER_ICON;
                default:
                    return ProjectorIconEnum.LAMP_FILTER_NORMAL;
            }
        }

        /// <summary>
        /// IDs of the selected projectors.
        /// </summary>
        private List<string> GetSelectedProjectorIDs()
        {
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in dgvProjector.SelectedRows)
            {
                // The ID cell always holds info.ProjectorID, a string, so the cast matches what
                // RefreshProjectorList stores.
                ids.Add((string)row.Cells[(int)ProjectorHeaderEnum.ID].Value);
            }
            return ids;
        }

        private void lvGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The Count check covers moments with no selection, such as after Items.Clear. The
                // ID check skips reloading when RefreshGroupList selects the group that is already
                // current.
                if (lvGroup.SelectedItems.Count > 0 && (int)lvGroup.SelectedItems[0].Tag != m_CurrentGroupID)
                {
                    m_CurrentGroupID = (int)lvGroup.SelectedItems[0].Tag;
                    dgvProjector.Rows.Clear();
                    RefreshProjectorList();
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged. The grid keeps whatever it showed when the failure
                // happened.
                m_Logger.Error(10004, ex);
            }
        }

        #endregion // End.. Lists

        #region Group menu

        /// <summary>
        /// Edit and Delete only for user and smart groups.
        /// </summary>
        private bool IsEditableGroup()
        {
            // A group that no longer exists counts as not editable, just like a default group.
            ProjectorGroup group = m_UI_GroupManager.GetProjectorGroup(m_CurrentGroupID);
            return group != null && group.GetGroupTypeEnum() != GroupTypeEnum.DEFAULT;
        }

        private void mnuGroup_DropDownOpening(object sender, EventArgs e)
        {
            // With no engine, which happens after a failed start-up or after closing, every item
            // but Exit is disabled.
            bool editable = m_InfoManager != null && IsEditableGroup();
            mnuGroup.DropDownItems[(int)GroupMenuEnum.NEW].Enabled = m_InfoManager != null;
            mnuGroup.DropDownItems[(int)GroupMenuEnum.EDIT].Enabled = editable;
            mnuGroup.DropDownItems[(int)GroupMenuEnum.DELETE].Enabled = editable;
        }

        private void ctxGroup_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool editable = m_InfoManager != null && IsEditableGroup();
            ctxGroup.Items[(int)GroupCtxMenuEnum.EDIT].Enabled = editable;
            ctxGroup.Items[(int)GroupCtxMenuEnum.DELETE].Enabled = editable;
        }

        private void mnuGroupNew_Click(object sender, EventArgs e)
        {
            // For GROUP_NEW the dialog is given -1 as the group ID. The new group's ID is read
            // from the dialog afterwards.
            ShowGroupSetting(frmGroupSetting.OpenType.GROUP_NEW, -1);
        }

        private void mnuGroupEdit_Click(object sender, EventArgs e)
        {
            // The check is repeated when the item is clicked, independent of the Enabled state set
            // when the menu opened.
            if (IsEditableGroup())
            {
                ShowGroupSetting(frmGroupSetting.OpenType.GROUP_EDIT, m_CurrentGroupID);
            }
        }

        private void ShowGroupSetting(frmGroupSetting.OpenType openType, int groupID)
        {
            try
            {
                // The using block disposes the dialog once its modal loop ends.
                using (frmGroupSetting frm = new frmGroupSetting(openType, groupID, m_UI_GroupManager))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // After OK, the dialog's GroupID becomes current, so the new or edited
                        // group is selected and listed. If that ID is not found, RefreshGroupList
                        // falls back to ALL.
                        m_CurrentGroupID = frm.GroupID;
                        RefreshGroupList();
                        RefreshProjectorList();
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10005, ex);
            }
        }

        private void mnuGroupDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // If DelGroup returns false, the current group and both lists stay as they were.
                // Only a successful delete moves the selection to ALL.
                if (IsEditableGroup() && m_UI_GroupManager.DelGroup(m_CurrentGroupID))
                {
                    m_CurrentGroupID = (int)DefaultGroupID.ALL;
                    RefreshGroupList();
                    RefreshProjectorList();
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10006, ex);
            }
        }

        private void mnuGroupExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion // End.. Group menu

        #region Projector menu

        /// <summary>
        /// Adds the projector items in ProjectorMenuEnum order.
        /// </summary>
        private void AddProjectorMenuItems(ToolStripItemCollection items)
        {
            // This method runs twice, once for the main menu and once for the context menu, so
            // each gets its own items. The order must match ProjectorMenuEnum, and the separator
            // takes up an index too. Move and Copy get no click handler, because SetProjectorMenu
            // fills their submenus.
            items.Add(Properties.Resources.frmMain_Menu_Projector_Information, null, new EventHandler(this.mnuProjectorInformation_Click));
            items.Add(Properties.Resources.frmMain_Menu_Projector_WebLink, null, new EventHandler(this.mnuProjectorWebLink_Click));
            items.Add(Properties.Resources.frmMain_Menu_Projector_ProtocolSettings, null, new EventHandler(this.mnuProjectorProtocolSettings_Click));
            items.Add(new ToolStripSeparator());
            items.Add(Properties.Resources.frmMain_Menu_Projector_Delete, null, new EventHandler(this.mnuProjectorDelete_Click));
            items.Add(new ToolStripMenuItem(Properties.Resources.frmMain_Menu_Projector_Move));
            items.Add(new ToolStripMenuItem(Properties.Resources.frmMain_Menu_Projector_Copy));
        }

        private void mnuProjector_DropDownOpening(object sender, EventArgs e)
        {
            SetProjectorMenu(mnuProjector.DropDownItems);
        }

        /// <summary>
        /// Over the column headers ctxHeader, the show/hide menu, opens instead.
        /// </summary>
        private void ctxProjector_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cursor.Position is in screen coordinates. It is converted to the grid's client
            // coordinates for HitTest and for placing ctxHeader.
            Point point = dgvProjector.PointToClient(Cursor.Position);
            if (dgvProjector.HitTest(point.X, point.Y).Type == DataGridViewHitTestType.ColumnHeader)
            {
                // Cancelling stops the projector menu from opening. The column menu opens at the
                // same point instead.
                e.Cancel = true;
                ctxHeader.Show(dgvProjector, point);
                return;
            }
            SetProjectorMenu(ctxProjector.Items);
        }

        /// <summary>
        /// Enables the projector items for the selection and fills the Move and Copy submenus
        /// with the user groups.
        /// </summary>
        private void SetProjectorMenu(ToolStripItemCollection items)
        {
            try
            {
                // With no engine the ID list is empty, so every item below ends up disabled.
                List<string> ids = (m_InfoManager == null) ? new List<string>() : GetSelectedProjectorIDs();
                bool one = ids.Count == 1;
                // Details are looked up only when exactly one row is selected. A null result
                // disables Information, Web link and Protocol settings.
                ProjectorInfo info = one ? m_UI_ProjectorManager.GetProjectorInfo(ids[0]) : null;
                ProjectorGroup current = (m_InfoManager == null) ? null : m_UI_GroupManager.GetProjectorGroup(m_CurrentGroupID);
                bool inUserGroup = current != null && current.GetGroupTypeEnum() == GroupTypeEnum.USER;

                items[(int)ProjectorMenuEnum.PROJECTOR_INFORMATION].Enabled = info != null;
                items[(int)ProjectorMenuEnum.WEB_LINK].Enabled = info != null && !string.IsNullOrEmpty(info.WebLink);
                items[(int)ProjectorMenuEnum.PROTOCOL_SETTINGS].Enabled = info != null;
                // Delete works only in a user group or in ALL. For example, with a smart group or
                // the WARNING group selected it stays disabled.
                items[(int)ProjectorMenuEnum.DELETE].Enabled = ids.Count > 0 && (inUserGroup || m_CurrentGroupID == (int)DefaultGroupID.ALL);

                ToolStripMenuItem move = (ToolStripMenuItem)items[(int)ProjectorMenuEnum.MOVE];
                ToolStripMenuItem copy = (ToolStripMenuItem)items[(int)ProjectorMenuEnum.COPY];
                // Both submenus are rebuilt each time the menu opens, so they always list the
                // current user groups.
                move.DropDownItems.Clear();
                copy.DropDownItems.Clear();
                if (ids.Count > 0)
                {
                    foreach (ProjectorGroup group in m_UI_GroupManager.GetUserGroupList())
                    {
                        // The current group is skipped. Only a current user group can match here.
                        if (group.GroupID == m_CurrentGroupID)
                        {
                            continue;
                        }
                        // Move takes projectors out of the current group, so it is offered only
                        // from a user group. For example, in ALL with user groups A and B, Copy
                        // lists A and B, while Move is empty and disabled.
                        if (inUserGroup)
                        {
                            // The Tag holds the target group ID, which the Move and Copy handlers
                            // read.
                            move.DropDownItems.Add(group.GroupName, null, new EventHandler(this.mnuProjectorMove_Click)).Tag = group.GroupID;
                        }
                        copy.DropDownItems.Add(group.GroupName, null, new EventHandler(this.mnuProjectorCopy_Click)).Tag = group.GroupID;
                    }
                }
                move.Enabled = move.DropDownItems.Count > 0;
                copy.Enabled = copy.DropDownItems.Count > 0;
            }
            catch (Exception ex)
            {
                m_Logger.Error(10007, ex);
            }
        }

        private void dgvProjector_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the header was double-clicked, which does not open the
            // details.
            if (e.RowIndex >= 0)
            {
                mnuProjectorInformation_Click(sender, e);
            }
        }

        /// <summary>
        /// A right click selects the row under the mouse before the context menu opens.
        /// </summary>
        private void dgvProjector_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // This selects the row under the pointer before the menu reads the selection. A right
            // click on a row that is already selected keeps a multi-row selection as it is.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !dgvProjector.Rows[e.RowIndex].Selected)
            {
                dgvProjector.ClearSelection();
                dgvProjector.Rows[e.RowIndex].Selected = true;
            }
        }

        private void mnuProjectorInformation_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> ids = GetSelectedProjectorIDs();
                // Details are shown only when exactly one projector is selected.
                if (ids.Count != 1)
                {
                    return;
                }
                using (frmDetail frm = new frmDetail(ids[0], m_UI_ProjectorManager))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only the Comment cell of the selected row is updated. The grid is not
                        // reloaded.
                        dgvProjector.SelectedRows[0].Cells[(int)ProjectorHeaderEnum.COMMENT].Value = frm.Comment;
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10008, ex);
            }
        }

        private void mnuProjectorWebLink_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> ids = GetSelectedProjectorIDs();
                if (ids.Count == 1)
                {
                    m_UI_ProjectorManager.ShowWebPage(ids[0]);
                }
            }
            catch (Exception ex)
            {
                // The same 11103 is logged and shown in the message.
                m_Logger.Error(11103, ex);
                MessageBox.Show(string.Format(Properties.Resources.frmDetail_WebLink_Error, 11103),
                    Properties.Resources.MessageBox_Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuProjectorProtocolSettings_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> ids = GetSelectedProjectorIDs();
                if (ids.Count != 1)
                {
                    return;
                }
                using (frmProtocolSetting frm = new frmProtocolSetting(ids[0], m_UI_PluginManager, m_UI_ProjectorManager))
                {
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10009, ex);
            }
        }

        /// <summary>
        /// From a user group the projectors leave that group; from the ALL group they are
        /// deleted, which the engine allows only while they are disconnected.
        /// </summary>
        private void mnuProjectorDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The loop stops at the first failure. Projectors removed before it stay removed.
                foreach (string id in GetSelectedProjectorIDs())
                {
                    m_UI_GroupManager.DelProjectorInfo(m_CurrentGroupID, id);
                }
            }
            catch (InvalidOperationException ex)
            {
                m_Logger.Error(10010, ex);
                MessageBox.Show(Properties.Resources.frmMain_Delete_Connected_Error,
                    Properties.Resources.MessageBox_Warning_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                m_Logger.Error(10010, ex);
            }
            // The list is refreshed outside the try, so it reflects a partial delete as well.
            RefreshProjectorList();
        }

        private void mnuProjectorMove_Click(object sender, EventArgs e)
        {
            // The Tag is the group ID set by SetProjectorMenu.
            CopyProjectors((int)((ToolStripItem)sender).Tag, true);
        }

        private void mnuProjectorCopy_Click(object sender, EventArgs e)
        {
            CopyProjectors((int)((ToolStripItem)sender).Tag, false);
        }

        /// <summary>
        /// Adds the selected projectors to a user group; a move also takes them out of the
        /// current user group.
        /// </summary>
        private void CopyProjectors(int targetGroupID, bool move)
        {
            try
            {
                foreach (string id in GetSelectedProjectorIDs())
                {
                    // Each projector is added to the target before it is removed from the current
                    // group, so a failure between the two calls leaves it in both groups, not in
                    // neither.
                    m_UI_GroupManager.AddProjectorInfo(targetGroupID, id);
                    if (move)
                    {
                        m_UI_GroupManager.DelProjectorInfo(m_CurrentGroupID, id);
                    }
                }
                // The refresh is inside the try. After a failure the grid keeps its old rows until
                // the next refresh.
                RefreshProjectorList();
            }
            catch (Exception ex)
            {
                m_Logger.Error(10011, ex);
            }
        }

        #endregion // End.. Projector menu

        #region View menu: discovery, refresh, cancel

        /// <summary>
        /// The Tag holds the ViewMenuEnum value, and SetViewMenu uses the same values as indexes.
        /// The three calls in InitializeComponent must therefore follow the enum order.
        /// </summary>
        private void AddViewMenuItem(string text, ViewMenuEnum tag)
        {
            ToolStripItem item = mnuView.DropDownItems.Add(text, null, new EventHandler(this.mnuView_Click));
            item.Tag = tag;
        }

        private void mnuView_Click(object sender, EventArgs e)
        {
            // The Cancel item, and any tag other than the two start values, calls CancelProcess.
            switch ((ViewMenuEnum)((ToolStripItem)sender).Tag)
            {
                case ViewMenuEnum.DISCOVERY_PROJECTORS:
                    StartProcess(SuspendAutomaticProcessForm.AutomaticProcess.DISCOVERY);
                    break;
                case ViewMenuEnum.REFRESH_PROJECTORS_STATUS:
                    StartProcess(SuspendAutomaticProcessForm.AutomaticProcess.UPDATE);
                    break;
                default:
                    CancelProcess();
                    break;
            }
        }

        /// <summary>
        /// Discovery and refresh are offered while neither runs; Cancel while one runs.
        /// </summary>
        private void SetViewMenu()
        {
            bool running = m_RunningProcess != SuspendAutomaticProcessForm.AutomaticProcess.NONE;
            mnuView.DropDownItems[(int)ViewMenuEnum.DISCOVERY_PROJECTORS].Enabled = !running && m_InfoManager != null;
            mnuView.DropDownItems[(int)ViewMenuEnum.REFRESH_PROJECTORS_STATUS].Enabled = !running && m_InfoManager != null;
            mnuView.DropDownItems[(int)ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR].Enabled = running;
        }

        /// <summary>
        /// Starts a discovery or a refresh unless one already runs.
        /// </summary>
        private void StartProcess(SuspendAutomaticProcessForm.AutomaticProcess process)
        {
            try
            {
                // A request while a job is running, or with no engine, is dropped silently. Timer
                // ticks rely on this so they never overlap a running job.
                if (m_InfoManager == null || m_RunningProcess != SuspendAutomaticProcessForm.AutomaticProcess.NONE)
                {
                    return;
                }
                // The state is set before the engine call, so the menu switches to Cancel at once.
                // If the call throws, the catch resets the state to NONE.
                m_RunningProcess = process;
                SetViewMenu();
                if (process == SuspendAutomaticProcessForm.AutomaticProcess.DISCOVERY)
                {
                    m_UI_ProjectorDiscovery.Discovery();
                }
                else
                {
                    m_UI_ProjectorDiscovery.Update();
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10012, ex);
                m_RunningProcess = SuspendAutomaticProcessForm.AutomaticProcess.NONE;
                SetViewMenu();
            }
        }

        /// <summary>
        /// Cancels the running discovery or refresh.
        /// </summary>
        private void CancelProcess()
        {
            try
            {
                if (m_RunningProcess != SuspendAutomaticProcessForm.AutomaticProcess.NONE)
                {
                    // The state is reset before the engine is told to cancel. If
                    // DiscoveryUpdateCancel throws, the state is still NONE, and SetViewMenu below
                    // still re-enables the menu.
                    m_RunningProcess = SuspendAutomaticProcessForm.AutomaticProcess.NONE;
                    m_UI_ProjectorDiscovery.DiscoveryUpdateCancel();
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10013, ex);
            }
            SetViewMenu();
        }

        /// <summary>
        /// Result of a discovery or refresh; it comes on a timer thread.
        /// </summary>
        private void DiscoveryUpdateResult(bool isDiscovery, ProjectorDiscovery.DiscoveryStatusEnum status)
        {
            // When called off the UI thread, BeginInvoke posts the same call to the UI thread and
            // returns without waiting for it.
            if (InvokeRequired)
            {
                BeginInvoke(new UI_ProjectorDiscovery.UI_DiscoveryUpdateResultDelegate(DiscoveryUpdateResult), isDiscovery, status);
                return;
            }
            try
            {
                // A result that arrives after closing freed the engine is ignored.
                if (m_InfoManager == null)
                {
                    return;
                }
                switch (status)
                {
                    // Processing is a partial result. The grid shows what has been found so far
                    // while the job keeps running.
                    case ProjectorDiscovery.DiscoveryStatusEnum.Processing:
                        RefreshProjectorList();
                        break;
                    // Complete ends the job, so both lists are refreshed.
                    case ProjectorDiscovery.DiscoveryStatusEnum.Complete:
                        m_RunningProcess = SuspendAutomaticProcessForm.AutomaticProcess.NONE;
                        SetViewMenu();
                        RefreshGroupList();
                        RefreshProjectorList();
                        break;
                    case ProjectorDiscovery.DiscoveryStatusEnum.Error:
                    case ProjectorDiscovery.DiscoveryStatusEnum.NetworkErr:
                        // Error and NetworkErr both end the job through CancelProcess. Only
                        // NetworkErr shows a message. Any other status is ignored.
                        CancelProcess();
                        if (status == ProjectorDiscovery.DiscoveryStatusEnum.NetworkErr)
                        {
                            ShowError(PublicErrorCode.ERRNO_NETWORK_DISABLE);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10014, ex);
            }
        }

        #endregion // End.. View menu: discovery, refresh, cancel

        #region Timers and polling intervals

        /// <summary>
        /// Runs discovery every DiscoveryInterval and refresh every UpdateInterval minutes (0 = off).
        /// </summary>
        private void StartTimers()
        {
            // Both timers are stopped first, so a changed interval counts from now. An interval of
            // 0 leaves its timer stopped.
            tmrDiscovery.Stop();
            tmrUpdate.Stop();
            if (m_UI_ProjectorDiscovery.DiscoveryInterval > 0)
            {
                // Minutes are converted to milliseconds. For example, 5 becomes 300000.
                tmrDiscovery.Interval = m_UI_ProjectorDiscovery.DiscoveryInterval * 60000;
                tmrDiscovery.Start();
            }
            if (m_UI_ProjectorDiscovery.UpdateInterval > 0)
            {
                tmrUpdate.Interval = m_UI_ProjectorDiscovery.UpdateInterval * 60000;
                tmrUpdate.Start();
            }
        }

        private void tmrDiscovery_Tick(object sender, EventArgs e)
        {
            RunAutomaticProcess(SuspendAutomaticProcessForm.AutomaticProcess.DISCOVERY);
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            RunAutomaticProcess(SuspendAutomaticProcessForm.AutomaticProcess.UPDATE);
        }

        /// <summary>
        /// A tick while a suspending dialog is open is held by that dialog.
        /// </summary>
        private void RunAutomaticProcess(SuspendAutomaticProcessForm.AutomaticProcess process)
        {
            // While a suspending dialog is open, the tick is handed to that dialog instead of
            // starting a job.
            if (m_SuspendForm != null)
            {
                m_SuspendForm.SetAutomaticProcess(process);
            }
            else
            {
                StartProcess(process);
            }
        }

        /// <summary>
        /// Shows a dialog that holds the timers' processes, then runs the held one.
        /// </summary>
        private DialogResult ShowSuspendDialog(SuspendAutomaticProcessForm frm)
        {
            // The field is set before ShowDialog, so ticks during the modal loop reach
            // RunAutomaticProcess's dialog branch.
            m_SuspendForm = frm;
            try
            {
                return frm.ShowDialog(this);
            }
            finally
            {
                // The finally block runs even if ShowDialog throws, and it runs before the caller
                // acts on the result. A held job therefore starts before StartTimers. For example,
                // a refresh tick while the intervals dialog is open runs once that dialog closes.
                m_SuspendForm = null;
                if (frm.SuspendProcess != SuspendAutomaticProcessForm.AutomaticProcess.NONE)
                {
                    StartProcess(frm.SuspendProcess);
                }
            }
        }

        private void mnuOptionsPollingIntervals_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmUpdateInterval frm = new frmUpdateInterval(m_UI_ProjectorDiscovery))
                {
                    if (ShowSuspendDialog(frm) == DialogResult.OK)
                    {
                        // Only OK restarts the timers with the intervals the dialog may have
                        // changed.
                        StartTimers();
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10015, ex);
            }
        }

        #endregion // End.. Timers and polling intervals

        #region Options > Discovery settings

        /// <summary>
        /// One item per plug-in, sorted by plug-in ID.
        /// </summary>
        private void AddDiscoverySettingItems()
        {
            // The Discovery settings item is found by its OptionsEnum index. It has no click
            // action of its own, only this submenu.
            ToolStripMenuItem settings = (ToolStripMenuItem)mnuOptions.DropDownItems[(int)OptionsEnum.DISCOVERY_SETTINGS];
            // A copy is sorted, so the order of the manager's own PluginList stays unchanged.
            List<PluginInfoForUI> plugins = new List<PluginInfoForUI>(m_UI_PluginManager.PluginList);
            plugins.Sort(m_UI_PluginManager.SortPluginCompare);
            foreach (PluginInfoForUI plugin in plugins)
            {
                // The Tag holds the whole plug-in entry for the click handler.
                settings.DropDownItems.Add(plugin.PluginName, null, new EventHandler(this.mnuOptionsDiscoverySetting_Click)).Tag = plugin;
            }
        }

        private void mnuOptionsDiscoverySetting_Click(object sender, EventArgs e)
        {
            try
            {
                PluginInfoForUI plugin = (PluginInfoForUI)((ToolStripItem)sender).Tag;
                // PluginID is a string. If it is not numeric, int.Parse throws, and the error is
                // only logged.
                m_UI_PluginManager.CurrentPluginID = int.Parse(plugin.PluginID);
                using (Form frm = m_UI_PluginManager.CreateDiscoverySettingForm(m_UI_PluginManager.CurrentPluginID))
                {
                    // If no form is returned, nothing opens. A using block with a null object is
                    // allowed.
                    if (frm != null)
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(10016, ex);
            }
        }

        #endregion // End.. Options > Discovery settings

        #region Columns

        /// <summary>
        /// This is called from InitializeComponent in ProjectorHeaderEnum order. Automatic sort
        /// mode lets a header click sort by the column.
        /// </summary>
        private void AddProjectorColumn(DataGridViewColumn column, string headerText, int width, bool visible)
        {
            column.HeaderText = headerText;
            column.Width = width;
            column.Visible = visible;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            dgvProjector.Columns.Add(column);
        }

        /// <summary>
        /// The projector grid: a column header sorts on a left click only, as under .NET (Mono sorts
        /// on any button, so the right click that opens ctxHeader sorted too).
        /// </summary>
        private class ProjectorGridView : MyDataGridView
        {
            protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
            {
                // Clicks with other buttons never reach the base method, so they do not sort.
                if (e.Button == MouseButtons.Left)
                {
                    base.OnColumnHeaderMouseClick(e);
                }
            }
        }

        private void ctxHeader_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The items are rebuilt each time the menu opens. Each item is checked if its column
            // is visible, and its Tag holds the column.
            ctxHeader.Items.Clear();
            foreach (DataGridViewColumn column in dgvProjector.Columns)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(column.HeaderText, null, new EventHandler(this.ctxHeaderItem_Click));
                item.Checked = column.Visible;
                item.Tag = column;
                ctxHeader.Items.Add(item);
            }
            // The strip is empty when opening begins, so the Opening event can arrive already
            // cancelled. Clearing Cancel lets the new items show.
            e.Cancel = false;
        }

        private void ctxHeaderItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The column itself is passed, so the manager can change that column's visibility.
                m_UI_HeaderListManager.ChangeHeaderList((DataGridViewColumn)((ToolStripItem)sender).Tag);
            }
            catch (Exception ex)
            {
                m_Logger.Error(10017, ex);
            }
        }

        #endregion // End.. Columns

        #region Help menu

        private void mnuHelpHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Properties.Resources.frmMain_Help_Text, Properties.Resources.frmMain_Menu_Help_Help, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The program's name and version and the loaded protocol plug-ins with theirs.
        /// </summary>
        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            // The program's title and version are always shown. Plug-in lines are added only if
            // the plug-in manager was created.
            text.AppendLine(string.Format(Properties.Resources.frmMain_About_Text, Properties.Resources.frmMain_Title, Application.ProductVersion));
            if (m_UI_PluginManager != null)
            {
                foreach (PluginInfoForUI plugin in m_UI_PluginManager.PluginList)
                {
                    text.AppendLine(string.Format(Properties.Resources.frmMain_About_Plugin, plugin.PluginName, plugin.PluginVersion));
                }
            }
            MessageBox.Show(text.ToString(), Properties.Resources.frmMain_Menu_Help_About, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion // End.. Help menu

        #region Errors

        /// <summary>
        /// Public error code of a start-up or exit failure.
        /// </summary>
        private static PublicErrorCode GetPublicErrorCode(Exception ex)
        {
            // The checks run in order, and the first match wins. Any exception not listed here
            // maps to ERRNO_UNKNOWN.
            if (ex is PluginDecryptException) return PublicErrorCode.ERRNO_PLUGIN_DECRYPT;
            if (ex is PluginLoadClassException) return PublicErrorCode.ERRNO_PLUGIN_LOADCLASS;
            if (ex is PluginFileNotFoundException) return PublicErrorCode.ERRNO_PLUGIN_PLUGIN_NOTFOUND;
            if (ex is PluginMismatchException) return PublicErrorCode.ERRNO_PLUGIN_MISMATCH;
            if (ex is LoadProjectorListException) return PublicErrorCode.ERRNO_DATA_LOAD_PROJLIST;
            if (ex is SaveProjectorListException) return PublicErrorCode.ERRNO_DATA_SAVE_PROJLIST;
            if (ex is LoadGrouListException) return PublicErrorCode.ERRNO_DATA_LOAD_GROUPLIST;
            if (ex is SaveGrouListException) return PublicErrorCode.ERRNO_DATA_SAVE_GROUPLIST;
            return PublicErrorCode.ERRNO_UNKNOWN;
        }

        private void ShowError(PublicErrorCode code)
        {
            // The public code is shown as its number inside the App_Run_Error text.
            MessageBox.Show(string.Format(Properties.Resources.App_Run_Error, (int)code),
                Properties.Resources.MessageBox_Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion // End.. Errors
    }
}
