using System.Drawing;
using System.Windows.Forms;

namespace DORLELIO.ProjectorManagerUI
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the menus, the group list and the projector grid. Menu items are added in the
        /// order of their enums (MainMenuEnum, GroupMenuEnum, ProjectorMenuEnum, ViewMenuEnum,
        /// OptionsEnum, HelpEnum, GroupCtxMenuEnum), whose values index the item collections.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMain = new MenuStrip();
            this.mnuGroup = new ToolStripMenuItem(Properties.Resources.frmMain_Menu_Group);
            this.mnuProjector = new ToolStripMenuItem(Properties.Resources.frmMain_Menu_Projector);
            this.mnuView = new ToolStripMenuItem(Properties.Resources.frmMain_Menu_View);
            this.mnuOptions = new ToolStripMenuItem(Properties.Resources.frmMain_Menu_Options);
            this.mnuHelp = new ToolStripMenuItem(Properties.Resources.frmMain_Menu_Help);
            this.ctxGroup = new ContextMenuStrip(this.components);
            this.ctxProjector = new ContextMenuStrip(this.components);
            this.ctxHeader = new ContextMenuStrip(this.components);
            this.splMain = new SplitContainer();
            this.lvGroup = new MyListView();
            this.dgvProjector = new ProjectorGridView();
            this.imgLstGroup = new ImageList(this.components);
            this.imgLstProjector = new ImageList(this.components);
            this.tmrDiscovery = new Timer(this.components);
            this.tmrUpdate = new Timer(this.components);
            this.tipProjector = new ToolTip(this.components);
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProjector)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain (MainMenuEnum order)
            // 
            this.mnuMain.Items.AddRange(new ToolStripItem[] {
                this.mnuGroup, this.mnuProjector, this.mnuView, this.mnuOptions, this.mnuHelp});
            // GroupMenuEnum order
            this.mnuGroup.DropDownItems.Add(Properties.Resources.frmMain_Menu_Group_New, null, new System.EventHandler(this.mnuGroupNew_Click));
            this.mnuGroup.DropDownItems.Add(Properties.Resources.frmMain_Menu_Group_Edit, null, new System.EventHandler(this.mnuGroupEdit_Click));
            this.mnuGroup.DropDownItems.Add(Properties.Resources.frmMain_Menu_Group_Delete, null, new System.EventHandler(this.mnuGroupDelete_Click));
            this.mnuGroup.DropDownItems.Add(Properties.Resources.frmMain_Menu_Group_Exit, null, new System.EventHandler(this.mnuGroupExit_Click));
            this.mnuGroup.DropDownOpening += new System.EventHandler(this.mnuGroup_DropDownOpening);
            // ProjectorMenuEnum order, in the menu and in the grid's context menu
            AddProjectorMenuItems(this.mnuProjector.DropDownItems);
            AddProjectorMenuItems(this.ctxProjector.Items);
            this.mnuProjector.DropDownOpening += new System.EventHandler(this.mnuProjector_DropDownOpening);
            this.ctxProjector.Opening += new System.ComponentModel.CancelEventHandler(this.ctxProjector_Opening);
            // Tag = ViewMenuEnum
            AddViewMenuItem(Properties.Resources.frmMain_Menu_View_Discovery, ViewMenuEnum.DISCOVERY_PROJECTORS);
            AddViewMenuItem(Properties.Resources.frmMain_Menu_View_Refresh, ViewMenuEnum.REFRESH_PROJECTORS_STATUS);
            AddViewMenuItem(Properties.Resources.frmMain_Menu_View_Cancel, ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR);
            // OptionsEnum order
            this.mnuOptions.DropDownItems.Add(Properties.Resources.frmMain_Menu_Options_PollingIntervals, null, new System.EventHandler(this.mnuOptionsPollingIntervals_Click));
            this.mnuOptions.DropDownItems.Add(new ToolStripMenuItem(Properties.Resources.frmMain_Menu_Options_DiscoverySettings));
            // HelpEnum order
            this.mnuHelp.DropDownItems.Add(Properties.Resources.frmMain_Menu_Help_Help, null, new System.EventHandler(this.mnuHelpHelp_Click));
            this.mnuHelp.DropDownItems.Add(Properties.Resources.frmMain_Menu_Help_About, null, new System.EventHandler(this.mnuHelpAbout_Click));
            // 
            // ctxGroup (GroupCtxMenuEnum order)
            // 
            this.ctxGroup.Items.Add(Properties.Resources.frmMain_Menu_Group_Edit, null, new System.EventHandler(this.mnuGroupEdit_Click));
            this.ctxGroup.Items.Add(Properties.Resources.frmMain_Menu_Group_Delete, null, new System.EventHandler(this.mnuGroupDelete_Click));
            this.ctxGroup.Opening += new System.ComponentModel.CancelEventHandler(this.ctxGroup_Opening);
            // 
            // image lists: blank placeholder icons, GroupIconEnum and ProjectorIconEnum order
            // 
            this.imgLstGroup.ImageSize = new Size(16, 16);
            this.imgLstProjector.ImageSize = new Size(16, 16);
            for (int i = 0; i < 6; i++)
            {
                this.imgLstGroup.Images.Add(new Bitmap(16, 16));
            }
            for (int i = 0; i < 9; i++)
            {
                this.imgLstProjector.Images.Add(new Bitmap(16, 16));
            }
            // 
            // lvGroup
            // 
            this.lvGroup.Dock = DockStyle.Fill;
            this.lvGroup.View = View.Details;
            this.lvGroup.FullRowSelect = true;
            this.lvGroup.HideSelection = false;
            this.lvGroup.MultiSelect = false;
            this.lvGroup.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvGroup.SmallImageList = this.imgLstGroup;
            this.lvGroup.Columns.Add(Properties.Resources.frmMain_Column_Group, 180);
            this.lvGroup.ContextMenuStrip = this.ctxGroup;
            this.lvGroup.SelectedIndexChanged += new System.EventHandler(this.lvGroup_SelectedIndexChanged);
            // 
            // dgvProjector (ProjectorHeaderEnum order)
            // 
            this.dgvProjector.Dock = DockStyle.Fill;
            this.dgvProjector.RowHeadersVisible = false;
            this.dgvProjector.ColumnHeadersVisible = true;
            this.dgvProjector.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProjector.AllowUserToAddRows = false;
            this.dgvProjector.AllowUserToDeleteRows = false;
            this.dgvProjector.ReadOnly = true;
            this.dgvProjector.ShowCellToolTips = true;
            this.dgvProjector.BackgroundColor = SystemColors.Window;
            this.dgvProjector.ContextMenuStrip = this.ctxProjector;
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_ID, 80, false);
            AddProjectorColumn(new DataGridViewImageColumn(), Properties.Resources.frmMain_Column_Icon, 24, true);
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_Name, 120, true);
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_Status, 90, true);
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_Input, 70, true);
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_ProductName, 100, true);
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_Location, 100, true);
            AddProjectorColumn(new TextAndImageColumn(), Properties.Resources.frmMain_Column_Lamp, 150, true);
            AddProjectorColumn(new TextAndImageColumn(), Properties.Resources.frmMain_Column_AirFilter, 80, true);
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_IPAddress, 100, true);
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_Comment, 120, true);
            AddProjectorColumn(new DataGridViewTextBoxColumn(), Properties.Resources.frmMain_Column_WebLink, 120, true);
            this.dgvProjector.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvProjector_CellDoubleClick);
            this.dgvProjector.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvProjector_CellMouseDown);
            // 
            // ctxHeader: one item a column, checked while it is shown
            // 
            this.ctxHeader.Opening += new System.ComponentModel.CancelEventHandler(this.ctxHeader_Opening);
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.FixedPanel = FixedPanel.Panel1;
            this.splMain.Panel1.Controls.Add(this.lvGroup);
            this.splMain.Panel2.Controls.Add(this.dgvProjector);
            // 
            // tmrDiscovery, tmrUpdate
            // 
            this.tmrDiscovery.Tick += new System.EventHandler(this.tmrDiscovery_Tick);
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.mnuMain);
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.Text = Properties.Resources.frmMain_Title;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            this.splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProjector)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuGroup;
        private ToolStripMenuItem mnuProjector;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuOptions;
        private ToolStripMenuItem mnuHelp;
        private ContextMenuStrip ctxGroup;
        private ContextMenuStrip ctxProjector;
        private ContextMenuStrip ctxHeader;
        private SplitContainer splMain;
        private MyListView lvGroup;
        private MyDataGridView dgvProjector;
        private ImageList imgLstGroup;
        private ImageList imgLstProjector;
        private Timer tmrDiscovery;
        private Timer tmrUpdate;
        private ToolTip tipProjector;
    }
}
