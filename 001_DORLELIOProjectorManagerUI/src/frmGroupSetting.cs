/*
 * Drives a modal dialog that either creates a new projector group or edits an existing one; each
 * group is a name plus up to nine match conditions, each turned on by a checkbox. The constructor
 * records the mode, the group ID and the UI_GroupManager. The Load handler fills the drop-downs
 * and auto-complete lists, copies the group or the defaults into the controls, and only then hooks
 * the TextChanged handlers that set m_EditGroupInfoChanged. OK validates the input, turns the
 * localized combo texts back into enums and the hour boxes into integers, then adds or updates the
 * group. Closing without OK after any change asks for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Every combo text is a localized resource string, and the Convert methods map enums to and
    /// from exactly those strings, so the drop-down items and the conversions must use the same
    /// resources.
    /// </summary>
    public class frmGroupSetting : System.Windows.Forms.Form
    {

        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label lblGroupSettings;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox ckbProjectorName;
        private System.Windows.Forms.CheckBox ckbAirFilter;
        /// <summary>
        /// Chooses the comparison direction (upper or lower) that is applied to the lamp-hours
        /// value typed into txtLampTimeConverted.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLampTimeConverted;
        private System.Windows.Forms.CheckBox ckbLampTimeConverted;
        private System.Windows.Forms.CheckBox ckbLamp;
        private System.Windows.Forms.CheckBox ckbError;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.CheckBox ckbStatus;
        private System.Windows.Forms.CheckBox ckbLocation;
        private System.Windows.Forms.CheckBox ckbProductName;
        private System.Windows.Forms.ComboBox cmbFilterTime;
        private System.Windows.Forms.CheckBox ckbFilterTime;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.TextBox txtProjectorName;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.ComboBox cmbLamp;
        private System.Windows.Forms.ComboBox cmbError;
        private System.Windows.Forms.ComboBox cmbAirFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds lamp hours as leading digits, a space and the localized hours word; KeyPress
        /// limits it to five digits and Leave rewrites it into that form.
        /// </summary>
        private System.Windows.Forms.TextBox txtLampTimeConverted;
        /// <summary>
        /// Filter-hours box, formatted and limited the same way as txtLampTimeConverted.
        /// </summary>
        private System.Windows.Forms.TextBox txtFilterTime;
        #endregion
        #region Sub class

        /// <summary>
        /// Selects how the dialog behaves: GROUP_NEW builds a new ProjectorGroup and passes it to
        /// AddGroup on OK, while GROUP_EDIT loads the group whose ID was given and writes the form
        /// values into it.
        /// </summary>
        public enum OpenType
        {
            GROUP_NEW        = 0,
            GROUP_EDIT       = 1,
        }
        #endregion

        #region Member

        /// <summary>
        /// Logger used for Begin/End tracing and for the numeric error codes that are also shown in
        /// the message boxes.
        /// </summary>
        private readonly ILog m_Logger = LogManager.GetLogger();
        /// <summary>
        /// Runtime resource manager read in Load for the "$this.Text" title string;
        /// InitializeComponent declares its own local ComponentResourceManager with the same name,
        /// which hides this field there.
        /// </summary>
        private readonly System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGroupSetting));
        /// <summary>
        /// Readonly, so it can be set only here or in a constructor; the private constructor leaves
        /// it at GROUP_NEW.
        /// </summary>
        private readonly OpenType m_OpenType = OpenType.GROUP_NEW;
        /// <summary>
        /// Stays -1 in new mode until OK succeeds; afterwards it holds the GroupID of the added or
        /// edited group.
        /// </summary>
        private int m_GroupID = -1;
        /// <summary>
        /// In edit mode, holds the name the group had when it was loaded, so CheckInput can skip
        /// the duplicate-name check when the name is left unchanged.
        /// </summary>
        private string m_GroupName = string.Empty;
        /// <summary>
        /// Set by every checkbox click and by every TextChanged hooked in Load; FormClosing checks
        /// it to decide whether to ask before discarding changes.
        /// </summary>
        private bool m_EditGroupInfoChanged = false;
        /// <summary>
        /// Source of the group list, projector list and the target of AddGroup; it is null if the
        /// form is built with the private constructor.
        /// </summary>
        private UI_GroupManager m_UI_GroupManager;
        #endregion

        #region Dispose

        /// <summary>
        /// Frees the designer component container only on explicit disposal; the base call then
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and applies their localized text, positions and sizes through
        /// ApplyResources. Click, KeyPress and Leave handlers are hooked here, but TextChanged
        /// handlers are hooked later in Load, so that filling the form in code does not mark it as
        /// changed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupSetting));
            this.lblGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.cmbAirFilter = new System.Windows.Forms.ComboBox();
            this.cmbLamp = new System.Windows.Forms.ComboBox();
            this.cmbError = new System.Windows.Forms.ComboBox();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.txtProjectorName = new System.Windows.Forms.TextBox();
            this.cmbFilterTime = new System.Windows.Forms.ComboBox();
            this.ckbProjectorName = new System.Windows.Forms.CheckBox();
            this.ckbFilterTime = new System.Windows.Forms.CheckBox();
            this.ckbAirFilter = new System.Windows.Forms.CheckBox();
            this.cmbLampTimeConverted = new System.Windows.Forms.ComboBox();
            this.ckbLampTimeConverted = new System.Windows.Forms.CheckBox();
            this.ckbLamp = new System.Windows.Forms.CheckBox();
            this.ckbError = new System.Windows.Forms.CheckBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.ckbStatus = new System.Windows.Forms.CheckBox();
            this.ckbLocation = new System.Windows.Forms.CheckBox();
            this.ckbProductName = new System.Windows.Forms.CheckBox();
            this.lblGroupSettings = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLampTimeConverted = new System.Windows.Forms.TextBox();
            this.txtFilterTime = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblGroupName
            // 
            this.lblGroupName.AccessibleDescription = null;
            this.lblGroupName.AccessibleName = null;
            resources.ApplyResources(this.lblGroupName, "lblGroupName");
            this.lblGroupName.Font = null;
            this.lblGroupName.Name = "lblGroupName";
            // 
            // txtGroupName
            // 
            this.txtGroupName.AccessibleDescription = null;
            this.txtGroupName.AccessibleName = null;
            resources.ApplyResources(this.txtGroupName, "txtGroupName");
            this.txtGroupName.BackgroundImage = null;
            this.txtGroupName.Font = null;
            this.txtGroupName.Name = "txtGroupName";
            // 
            // cmbAirFilter
            // 
            this.cmbAirFilter.AccessibleDescription = null;
            this.cmbAirFilter.AccessibleName = null;
            resources.ApplyResources(this.cmbAirFilter, "cmbAirFilter");
            this.cmbAirFilter.BackgroundImage = null;
            this.cmbAirFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAirFilter.Font = null;
            this.cmbAirFilter.FormattingEnabled = true;
            this.cmbAirFilter.Name = "cmbAirFilter";
            // 
            // cmbLamp
            // 
            this.cmbLamp.AccessibleDescription = null;
            this.cmbLamp.AccessibleName = null;
            resources.ApplyResources(this.cmbLamp, "cmbLamp");
            this.cmbLamp.BackgroundImage = null;
            this.cmbLamp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLamp.Font = null;
            this.cmbLamp.FormattingEnabled = true;
            this.cmbLamp.Name = "cmbLamp";
            // 
            // cmbError
            // 
            this.cmbError.AccessibleDescription = null;
            this.cmbError.AccessibleName = null;
            resources.ApplyResources(this.cmbError, "cmbError");
            this.cmbError.BackgroundImage = null;
            this.cmbError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbError.Font = null;
            this.cmbError.FormattingEnabled = true;
            this.cmbError.Name = "cmbError";
            // 
            // txtLocation
            // 
            this.txtLocation.AccessibleDescription = null;
            this.txtLocation.AccessibleName = null;
            resources.ApplyResources(this.txtLocation, "txtLocation");
            this.txtLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtLocation.BackgroundImage = null;
            this.txtLocation.Font = null;
            this.txtLocation.Name = "txtLocation";
            // 
            // txtProductName
            // 
            this.txtProductName.AccessibleDescription = null;
            this.txtProductName.AccessibleName = null;
            resources.ApplyResources(this.txtProductName, "txtProductName");
            this.txtProductName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtProductName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtProductName.BackgroundImage = null;
            this.txtProductName.Font = null;
            this.txtProductName.Name = "txtProductName";
            // 
            // txtProjectorName
            // 
            this.txtProjectorName.AccessibleDescription = null;
            this.txtProjectorName.AccessibleName = null;
            resources.ApplyResources(this.txtProjectorName, "txtProjectorName");
            this.txtProjectorName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtProjectorName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtProjectorName.BackgroundImage = null;
            this.txtProjectorName.Font = null;
            this.txtProjectorName.Name = "txtProjectorName";
            // 
            // cmbFilterTime
            // 
            this.cmbFilterTime.AccessibleDescription = null;
            this.cmbFilterTime.AccessibleName = null;
            resources.ApplyResources(this.cmbFilterTime, "cmbFilterTime");
            this.cmbFilterTime.BackgroundImage = null;
            this.cmbFilterTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterTime.Font = null;
            this.cmbFilterTime.FormattingEnabled = true;
            this.cmbFilterTime.Name = "cmbFilterTime";
            // 
            // ckbProjectorName
            // 
            this.ckbProjectorName.AccessibleDescription = null;
            this.ckbProjectorName.AccessibleName = null;
            resources.ApplyResources(this.ckbProjectorName, "ckbProjectorName");
            this.ckbProjectorName.BackgroundImage = null;
            this.ckbProjectorName.Font = null;
            this.ckbProjectorName.Name = "ckbProjectorName";
            this.ckbProjectorName.UseVisualStyleBackColor = true;
            this.ckbProjectorName.Click += new System.EventHandler(this.ckbProjectorName_Click);
            // 
            // ckbFilterTime
            // 
            this.ckbFilterTime.AccessibleDescription = null;
            this.ckbFilterTime.AccessibleName = null;
            resources.ApplyResources(this.ckbFilterTime, "ckbFilterTime");
            this.ckbFilterTime.BackgroundImage = null;
            this.ckbFilterTime.Font = null;
            this.ckbFilterTime.Name = "ckbFilterTime";
            this.ckbFilterTime.UseVisualStyleBackColor = true;
            this.ckbFilterTime.Click += new System.EventHandler(this.ckbFilterTime_Click);
            // 
            // ckbAirFilter
            // 
            this.ckbAirFilter.AccessibleDescription = null;
            this.ckbAirFilter.AccessibleName = null;
            resources.ApplyResources(this.ckbAirFilter, "ckbAirFilter");
            this.ckbAirFilter.BackgroundImage = null;
            this.ckbAirFilter.Font = null;
            this.ckbAirFilter.Name = "ckbAirFilter";
            this.ckbAirFilter.UseVisualStyleBackColor = true;
            this.ckbAirFilter.Click += new System.EventHandler(this.ckbAirFilter_Click);
            // 
            // cmbLampTimeConverted
            // 
            this.cmbLampTimeConverted.AccessibleDescription = null;
            this.cmbLampTimeConverted.AccessibleName = null;
            resources.ApplyResources(this.cmbLampTimeConverted, "cmbLampTimeConverted");
            this.cmbLampTimeConverted.BackgroundImage = null;
            this.cmbLampTimeConverted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLampTimeConverted.Font = null;
            this.cmbLampTimeConverted.FormattingEnabled = true;
            this.cmbLampTimeConverted.Name = "cmbLampTimeConverted";
            // 
            // ckbLampTimeConverted
            // 
            this.ckbLampTimeConverted.AccessibleDescription = null;
            this.ckbLampTimeConverted.AccessibleName = null;
            resources.ApplyResources(this.ckbLampTimeConverted, "ckbLampTimeConverted");
            this.ckbLampTimeConverted.BackgroundImage = null;
            this.ckbLampTimeConverted.Font = null;
            this.ckbLampTimeConverted.Name = "ckbLampTimeConverted";
            this.ckbLampTimeConverted.UseVisualStyleBackColor = true;
            this.ckbLampTimeConverted.Click += new System.EventHandler(this.ckbLampTimeConverted_Click);
            // 
            // ckbLamp
            // 
            this.ckbLamp.AccessibleDescription = null;
            this.ckbLamp.AccessibleName = null;
            resources.ApplyResources(this.ckbLamp, "ckbLamp");
            this.ckbLamp.BackgroundImage = null;
            this.ckbLamp.Font = null;
            this.ckbLamp.Name = "ckbLamp";
            this.ckbLamp.UseVisualStyleBackColor = true;
            this.ckbLamp.Click += new System.EventHandler(this.ckbLamp_Click);
            // 
            // ckbError
            // 
            this.ckbError.AccessibleDescription = null;
            this.ckbError.AccessibleName = null;
            resources.ApplyResources(this.ckbError, "ckbError");
            this.ckbError.BackgroundImage = null;
            this.ckbError.Font = null;
            this.ckbError.Name = "ckbError";
            this.ckbError.UseVisualStyleBackColor = true;
            this.ckbError.Click += new System.EventHandler(this.ckbError_Click);
            // 
            // cmbStatus
            // 
            this.cmbStatus.AccessibleDescription = null;
            this.cmbStatus.AccessibleName = null;
            resources.ApplyResources(this.cmbStatus, "cmbStatus");
            this.cmbStatus.BackgroundImage = null;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Font = null;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Name = "cmbStatus";
            // 
            // ckbStatus
            // 
            this.ckbStatus.AccessibleDescription = null;
            this.ckbStatus.AccessibleName = null;
            resources.ApplyResources(this.ckbStatus, "ckbStatus");
            this.ckbStatus.BackgroundImage = null;
            this.ckbStatus.Font = null;
            this.ckbStatus.Name = "ckbStatus";
            this.ckbStatus.UseVisualStyleBackColor = true;
            this.ckbStatus.Click += new System.EventHandler(this.ckbStatus_Click);
            // 
            // ckbLocation
            // 
            this.ckbLocation.AccessibleDescription = null;
            this.ckbLocation.AccessibleName = null;
            resources.ApplyResources(this.ckbLocation, "ckbLocation");
            this.ckbLocation.BackgroundImage = null;
            this.ckbLocation.Font = null;
            this.ckbLocation.Name = "ckbLocation";
            this.ckbLocation.UseVisualStyleBackColor = true;
            this.ckbLocation.Click += new System.EventHandler(this.ckbLoaction_Click);
            // 
            // ckbProductName
            // 
            this.ckbProductName.AccessibleDescription = null;
            this.ckbProductName.AccessibleName = null;
            resources.ApplyResources(this.ckbProductName, "ckbProductName");
            this.ckbProductName.BackgroundImage = null;
            this.ckbProductName.Font = null;
            this.ckbProductName.Name = "ckbProductName";
            this.ckbProductName.UseVisualStyleBackColor = true;
            this.ckbProductName.Click += new System.EventHandler(this.ckbProductName_Click);
            // 
            // lblGroupSettings
            // 
            this.lblGroupSettings.AccessibleDescription = null;
            this.lblGroupSettings.AccessibleName = null;
            resources.ApplyResources(this.lblGroupSettings, "lblGroupSettings");
            this.lblGroupSettings.Font = null;
            this.lblGroupSettings.Name = "lblGroupSettings";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // txtLampTimeConverted
            // 
            this.txtLampTimeConverted.AccessibleDescription = null;
            this.txtLampTimeConverted.AccessibleName = null;
            resources.ApplyResources(this.txtLampTimeConverted, "txtLampTimeConverted");
            this.txtLampTimeConverted.BackgroundImage = null;
            this.txtLampTimeConverted.Font = null;
            this.txtLampTimeConverted.Name = "txtLampTimeConverted";
            this.txtLampTimeConverted.ShortcutsEnabled = false;
            this.txtLampTimeConverted.Leave += new System.EventHandler(this.txtLampTimeConverted_Leave);
            this.txtLampTimeConverted.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLampTimeConverted_KeyPress);
            // 
            // txtFilterTime
            // 
            this.txtFilterTime.AccessibleDescription = null;
            this.txtFilterTime.AccessibleName = null;
            resources.ApplyResources(this.txtFilterTime, "txtFilterTime");
            this.txtFilterTime.BackgroundImage = null;
            this.txtFilterTime.Font = null;
            this.txtFilterTime.Name = "txtFilterTime";
            this.txtFilterTime.ShortcutsEnabled = false;
            this.txtFilterTime.Leave += new System.EventHandler(this.txtFilterTime_Leave);
            this.txtFilterTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilterTime_KeyPress);
            // 
            // frmGroupSetting
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.txtFilterTime);
            this.Controls.Add(this.txtLampTimeConverted);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbAirFilter);
            this.Controls.Add(this.lblGroupSettings);
            this.Controls.Add(this.cmbLamp);
            this.Controls.Add(this.cmbError);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.txtLocation);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.ckbProjectorName);
            this.Controls.Add(this.txtProjectorName);
            this.Controls.Add(this.ckbProductName);
            this.Controls.Add(this.cmbFilterTime);
            this.Controls.Add(this.ckbLocation);
            this.Controls.Add(this.ckbStatus);
            this.Controls.Add(this.ckbFilterTime);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.ckbAirFilter);
            this.Controls.Add(this.ckbError);
            this.Controls.Add(this.cmbLampTimeConverted);
            this.Controls.Add(this.ckbLamp);
            this.Controls.Add(this.ckbLampTimeConverted);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGroupSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.frmGroupSetting_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGroupSetting_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Property

        /// <summary>
        /// GroupID
        /// </summary>
        public int GroupID
        {
            // Read by the caller after the dialog returns; it is -1 for a new group until OK
            // succeeds.
            get
            {
                return m_GroupID;
            }
        }

        /// <summary>
        /// GroupName
        /// </summary>
        public string GroupName
        {
            // Trimmed name taken from the group once OK succeeds; in edit mode it is the loaded
            // name until then.
            get
            {
                return m_GroupName;
            }
        }



        #endregion


        /// <summary>
        /// Contrustor
        /// </summary>
        public frmGroupSetting(OpenType openType, int groupID, UI_GroupManager uiGroupManager)
        {
            // Must run before anything else in the constructor, because the later assignments and
            // Load use the controls it creates.
            InitializeComponent();
            this.m_OpenType = openType;
            // The groupID argument is kept only in edit mode; a new group starts at -1, whatever
            // ID is passed in.
            if (openType == OpenType.GROUP_EDIT)
            {
                m_GroupID = groupID;
            }
            else
            {
                m_GroupID = -1;
            }
            // Used by Load, CheckInput and OK, all of which run after construction.
            m_UI_GroupManager = uiGroupManager;
        }

        /// <summary>
        /// Runs only the designer setup, leaving m_UI_GroupManager null and the mode at GROUP_NEW.
        /// </summary>
        private frmGroupSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load
        /// </summary>
        private void frmGroupSetting_Load(object sender, System.EventArgs e)
        {
            // Any exception while loading, including one thrown by a Convert method for an
            // unmapped enum, ends in the catch below, which shows error 11000 and closes the form.
            try
            {
                m_Logger.Info("Begin");
                //Auto complete resource
                this.SetAutoComplete();
                //cmb Box data
                this.SetCombBox();

                // SetAutoComplete and SetCombBox have already run, so the combo items exist before
                // any SelectedItem is assigned below.
                if (m_OpenType == OpenType.GROUP_EDIT)
                {
                    // The title resource holds two titles separated by a comma; edit mode shows
                    // the part after the first comma, so "A,B" becomes "B". With no comma, IndexOf
                    // gives -1 and the whole string is shown.
                    this.Text = resources.GetString("$this.Text").Substring(resources.GetString("$this.Text").IndexOf(',') + 1);
                    // A null result means no group with m_GroupID was found.
                    ProjectorGroup projectorGroup = m_UI_GroupManager.GetProjectorGroup(m_GroupID);
                    // Handled inside the try so that the form is hidden and cancelled quietly
                    // instead of reaching the generic catch.
                    if (null == projectorGroup)
                    {
                        this.m_Logger.Error(11000 + " GroupID = " + m_GroupID);
                        string strErrorInfo = string.Format(Properties.Resources.frmGroupsetting_Init_Error, 11000);
                        MessageBox.Show(strErrorInfo, Properties.Resources.MessageBox_Error_Title, System.Windows.Forms.MessageBoxButtons.OK);
                        // Hides the form and sets DialogResult to Cancel, which closes a modal
                        // dialog. m_EditGroupInfoChanged is still false here, so FormClosing asks
                        // nothing.
                        this.Visible = false;
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }

                    // Taken from the loaded group; m_GroupName becomes the baseline CheckInput
                    // compares against.
                    m_GroupID = projectorGroup.GroupID;
                    m_GroupName = projectorGroup.GroupName;
                    this.txtGroupName.Text = projectorGroup.GroupName;

                    // Each condition follows the same pattern: the checkbox state comes from the
                    // group's Enable flag, the stored value fills the input, and the input is
                    // enabled only when the condition is on.
                    this.ckbProductName.Checked = projectorGroup.GetProductNameEnable();
                    this.txtProductName.Text = projectorGroup.GetProductNames();
                    this.txtProductName.Enabled = projectorGroup.GetProductNameEnable();

                    this.ckbProjectorName.Checked = projectorGroup.GetProjectorNameEnable();
                    this.txtProjectorName.Text = projectorGroup.GetProjectorNames();
                    this.txtProjectorName.Enabled = projectorGroup.GetProjectorNameEnable();

                    this.ckbLocation.Checked = projectorGroup.GetPlaceNameEnable();
                    this.txtLocation.Text = projectorGroup.GetPlaceNames();
                    this.txtLocation.Enabled = projectorGroup.GetPlaceNameEnable();

                    this.ckbStatus.Checked = projectorGroup.GetStatusEnable();
                    this.cmbStatus.Enabled = projectorGroup.GetStatusEnable();
                    // The enum is turned into the same resource text that SetCombBox added, so
                    // assigning SelectedItem selects the matching list entry.
                    this.cmbStatus.SelectedItem = ConvertStatusEnumToStr(projectorGroup.GetStatusEnum());

                    this.ckbError.Checked = projectorGroup.GetErrorTypeEnable();
                    this.cmbError.Enabled = projectorGroup.GetErrorTypeEnable();
                    this.cmbError.SelectedItem = ConvertErrEnumToStr(projectorGroup.GetErrorTypeEnum());

                    this.ckbLamp.Checked = projectorGroup.GetLampStatusEnable();
                    this.cmbLamp.Enabled = projectorGroup.GetLampStatusEnable();
                    this.cmbLamp.SelectedItem = ConvertLampEnumToStr(projectorGroup.GetLampStatus());

                    // Lamp time has two inputs, a compare direction and an hour count, and both
                    // follow the one checkbox.
                    this.ckbLampTimeConverted.Checked = projectorGroup.GetLampTimeEnable();
                    this.cmbLampTimeConverted.Enabled = projectorGroup.GetLampTimeEnable();
                    txtLampTimeConverted.Enabled = projectorGroup.GetLampTimeEnable();
                    this.cmbLampTimeConverted.SelectedItem =ConvertCompareTypeEnumToStr(projectorGroup.GetLampCompareType());
                    // The integer hours go through TransferTimeText, so 1500 is shown as "1500 "
                    // followed by the localized hours word.
                    txtLampTimeConverted.Text = TransferTimeText(projectorGroup.GetLampTime().ToString());

                    this.ckbAirFilter.Checked = projectorGroup.GetFilterStatusEnable();
                    this.cmbAirFilter.Enabled = projectorGroup.GetFilterStatusEnable();
                    this.cmbAirFilter.SelectedItem = ConvertFilterEnumToStr(projectorGroup.GetFilterStatusEnum());

                    this.ckbFilterTime.Checked = projectorGroup.GetFilterTimeEnable();
                    this.cmbFilterTime.Enabled = projectorGroup.GetFilterTimeEnable();
                    txtFilterTime.Enabled = projectorGroup.GetFilterTimeEnable();
                    this.cmbFilterTime.SelectedItem = ConvertCompareTypeEnumToStr(projectorGroup.GetFilterCompareType());
                    txtFilterTime.Text = TransferTimeText(projectorGroup.GetFilterTime().ToString());
                }
                else
                {
                    // New mode shows the part of the title before the first comma, so "A,B"
                    // becomes "A". If the resource has no comma, Substring(0, -1) throws and the
                    // catch closes the form.
                    this.Text = resources.GetString("$this.Text").Substring(0, resources.GetString("$this.Text").IndexOf(','));
                    // Defaults for a new group: power on, error present, lamp normal, filter
                    // normal, and "upper" for both time comparisons.
                    this.cmbStatus.SelectedItem = ConvertStatusEnumToStr(StatusEnum.USE);
                    this.cmbError.SelectedItem = ConvertErrEnumToStr(ErrorTypeConditionEnum.ERROR);
                    this.cmbLamp.SelectedItem = ConvertLampEnumToStr(LampStatusEnum.NORMAL);
                    this.cmbLampTimeConverted.SelectedItem = ConvertCompareTypeEnumToStr(CompareTypeEnum.UPPER);
                    this.cmbAirFilter.SelectedItem = ConvertFilterEnumToStr(FilterStatusEnum.NORMAL);
                    this.cmbFilterTime.SelectedItem = ConvertCompareTypeEnumToStr(CompareTypeEnum.UPPER);
                    // Formats the designer's initial text; ExtractNum gives "0" when there are no
                    // leading digits, so an empty box becomes "0 " plus the hours word.
                    txtLampTimeConverted.Text = TransferTimeText(txtLampTimeConverted.Text);
                    txtFilterTime.Text = TransferTimeText(txtLampTimeConverted.Text);
                }

                // Five digits, one space and the hours word, which matches the five-digit limit in
                // CheckKeyPress; for example, a four-letter hours word allows 11 characters.
                txtLampTimeConverted.MaxLength =  6 + Properties.Resources.frmGroup_Hours.Length;
                txtFilterTime.MaxLength =  6 + Properties.Resources.frmGroup_Hours.Length;
                #region Modify enable
                // Hooked only now, after the controls have been filled, so the programmatic
                // changes above do not set m_EditGroupInfoChanged.
                this.txtGroupName.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
                this.txtProjectorName.TextChanged += new System.EventHandler(this.txtProjectorName_TextChanged);
                this.txtProductName.TextChanged += new System.EventHandler(this.txtProductName_TextChanged);
                this.txtLocation.TextChanged += new System.EventHandler(this.txtLocation_TextChanged);
                this.cmbStatus.TextChanged += new System.EventHandler(this.cmbStatus_TextChanged);
                this.cmbError.TextChanged += new System.EventHandler(this.cmbError_TextChanged);
                this.cmbLamp.TextChanged += new System.EventHandler(this.cmbLamp_TextChanged);
                this.txtLampTimeConverted.TextChanged += new System.EventHandler(this.mtbLampTimeConverted_TextChanged);
                this.cmbLampTimeConverted.TextChanged += new System.EventHandler(this.cmbLampTimeConverted_TextChanged);
                this.cmbAirFilter.TextChanged += new System.EventHandler(this.cmbAirFilter_TextChanged);
                this.cmbFilterTime.TextChanged += new System.EventHandler(this.cmbFilterTime_TextChanged);
                this.txtFilterTime.TextChanged += new System.EventHandler(this.mtbFilterTime_TextChanged);
                #endregion
                m_Logger.Debug("<End> Show GroupSetting");

                m_Logger.Info("End");
            }
            catch (Exception ex)
            {
                // Reached for any load failure; the same code 11000 is shown to the user.
                m_Logger.Error(11000, ex);
                string str = string.Format(Properties.Resources.frmGroupsetting_Init_Error, 11000);
                System.Windows.Forms.MessageBox.Show(str, Properties.Resources.MessageBox_Error_Title, System.Windows.Forms.MessageBoxButtons.OK);
                // Close runs FormClosing, but no TextChanged handler has set the change flag yet
                // unless the failure came after they were hooked.
                this.Close();
            }
        }

        /// <summary>
        /// OK Button
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_Logger.Info("Begin");
                // On failed validation the method returns without setting DialogResult, so the
                // dialog stays open and the user can correct the input.
                if (!CheckInput())
                {
                    return;
                }

                // Both branches set the same fields in the same order; they differ only in where
                // the ProjectorGroup comes from and in the AddGroup call.
                if (OpenType.GROUP_NEW == m_OpenType)
                {
                    // Every condition is written whether or not it is enabled; each setter takes
                    // the checkbox state together with the value.
                    ProjectorGroup projectorGroup = new ProjectorGroup();

                    projectorGroup.GroupName = this.txtGroupName.Text.Trim();
                    projectorGroup.SetProjectorNames(this.ckbProjectorName.Checked, this.txtProjectorName.Text.Trim());
                    projectorGroup.SetProductNames(this.ckbProductName.Checked, this.txtProductName.Text.Trim());
                    projectorGroup.SetPlaces(this.ckbLocation.Checked, this.txtLocation.Text.Trim());

                    // SelectedItem must be non-null here, which Load ensures by selecting an item
                    // in every combo; a null item would throw and end in the catch.
                    projectorGroup.SetStatus(this.ckbStatus.Checked, ConvertStatusStrToEnum(this.cmbStatus.SelectedItem.ToString()));
                    projectorGroup.SetErrorType(this.ckbError.Checked, ConvertErrStrToEnum(this.cmbError.SelectedItem.ToString()));
                    projectorGroup.SetLampStatus(this.ckbLamp.Checked, ConvertLampStrToEnum(this.cmbLamp.SelectedItem.ToString()));
                    // GetHours reads the leading digits of the box text, so "250 Hours" gives 250;
                    // a failed conversion is rethrown and reported as 11005 or 11006.
                    projectorGroup.SetLampTime(this.ckbLampTimeConverted.Checked, GetHours(txtLampTimeConverted.Text),
                        ConvertCompareTypeStrToEnum(this.cmbLampTimeConverted.SelectedItem.ToString()));
                    projectorGroup.SetFilterStatus(this.ckbAirFilter.Checked, ConvertFilterStrToEnum(this.cmbAirFilter.SelectedItem.ToString()));
                    projectorGroup.SetFilterTime(ckbFilterTime.Checked, GetHours(txtFilterTime.Text),ConvertCompareTypeStrToEnum(cmbFilterTime.SelectedItem.ToString()));

                    // The group is handed to the manager before its ID is read back below.
                    m_UI_GroupManager.AddGroup(projectorGroup);
                    // Callers read this through GroupID once the dialog returns OK.
                    m_GroupID = projectorGroup.GroupID;
                    m_GroupName = projectorGroup.GroupName;
                }
                else
                {
                    // The group is looked up again instead of reusing the Load result, so it
                    // reflects the manager's current list.
                    ProjectorGroup projectorGroup = m_UI_GroupManager.GetProjectorGroup(m_GroupID);
                    if (null == projectorGroup)
                    {
                        this.m_Logger.Error("ErrorCode [" + 11006 + "] Edit Group is NULL");
                        string Message = string.Format(Properties.Resources.frmGroupsetting_Init_Error, 11006);
                        MessageBox.Show(Message, Properties.Resources.MessageBox_Error_Title, System.Windows.Forms.MessageBoxButtons.OK);
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        return;
                    }

                    // The name was already checked against the other groups in CheckInput.
                    projectorGroup.GroupName = this.txtGroupName.Text.Trim();

                    projectorGroup.SetProjectorNames(this.ckbProjectorName.Checked, this.txtProjectorName.Text.Trim());
                    projectorGroup.SetProductNames(this.ckbProductName.Checked, this.txtProductName.Text.Trim());
                    projectorGroup.SetPlaces(this.ckbLocation.Checked, this.txtLocation.Text.Trim());

                    projectorGroup.SetStatus(this.ckbStatus.Checked, ConvertStatusStrToEnum(this.cmbStatus.SelectedItem.ToString()));
                    projectorGroup.SetErrorType(this.ckbError.Checked, ConvertErrStrToEnum(this.cmbError.SelectedItem.ToString()));
                    projectorGroup.SetLampStatus(this.ckbLamp.Checked, ConvertLampStrToEnum(this.cmbLamp.SelectedItem.ToString()));
                    projectorGroup.SetLampTime(this.ckbLampTimeConverted.Checked, GetHours(txtLampTimeConverted.Text),
                        ConvertCompareTypeStrToEnum(this.cmbLampTimeConverted.SelectedItem.ToString()));
                    projectorGroup.SetFilterStatus(this.ckbAirFilter.Checked, ConvertFilterStrToEnum(this.cmbAirFilter.SelectedItem.ToString()));
                    projectorGroup.SetFilterTime(ckbFilterTime.Checked, GetHours(txtFilterTime.Text),
                            ConvertCompareTypeStrToEnum(cmbFilterTime.SelectedItem.ToString()));
                    
                    // Refreshes the values exposed through GroupID and GroupName with the saved
                    // name.
                    m_GroupID = projectorGroup.GroupID;
                    m_GroupName = projectorGroup.GroupName;
                }

                // Setting OK closes the modal dialog, and FormClosing skips the unsaved-changes
                // prompt because DialogResult is OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                m_Logger.Info("End");
            }
            catch (Exception ex)
            {
                // The error code tells edit failures (11006) apart from new-group failures (11005)
                // in both the log and the message.
                int ErrCode = (this.m_OpenType == OpenType.GROUP_EDIT ? 11006
                                               : 11005);
                m_Logger.Error(ErrCode, ex);
                string strErrorInfo = string.Format(Properties.Resources.frmGroupsetting_OK_Error, ErrCode);
                MessageBox.Show(strErrorInfo, Properties.Resources.MessageBox_Error_Title, System.Windows.Forms.MessageBoxButtons.OK);
                // Cancel also closes the dialog; if changes were made, FormClosing still asks for
                // confirmation before closing.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }

        }

        /// <summary>
        /// Close Span tool save item infomation, if user has changed, show confirm Dialog.
        /// </summary>
        private void frmGroupSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether by OK, Cancel, Esc (CancelButton is btnCancel) or the
            // title bar close button.
            try
            {
                m_Logger.Info("Begin");

                // Show the confirmation dialog if the user has changed any item UnChanged. 
                if (this.m_EditGroupInfoChanged && DialogResult != DialogResult.OK)
                {
                    // Show the confirmation dialog for closing the setting form.
                    if (MessageBox.Show(DORLELIO.ProjectorManagerUI.Properties.Resources.frm_Cancel_Warning,
                       DORLELIO.ProjectorManagerUI.Properties.Resources.MessageBox_Title_Cancel,
                       MessageBoxButtons.YesNo,
                       MessageBoxIcon.None,
                       MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        // Answering No, the default button, keeps the dialog open with its edits
                        // intact.
                        e.Cancel = true;
                    }
                }

                m_Logger.Info("End");
            }
            catch (Exception ex)
            {
                // A failure while asking is only logged, and the close goes ahead.
                m_Logger.Error(11090, ex);
            }
        }

        /// <summary>
        /// Projector Prj name
        /// </summary>
        private void ckbProjectorName_Click(object sender, System.EventArgs e)
        {
            // Click fires after the checkbox has toggled, so Checked already holds the new state;
            // the text box is enabled to match it.
            if (this.ckbProjectorName.Checked)
            {
                this.txtProjectorName.Enabled = true;
            }
            else
            {
                this.txtProjectorName.Enabled = false;
            }

            // Any click counts as a change, even one that is later undone.
            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// Projector Product name
        /// </summary>
        private void ckbProductName_Click(object sender, System.EventArgs e)
        {
            // Keeps the product-name text box usable only while its condition is on, as Load also
            // does.
            if (this.ckbProductName.Checked)
            {
                this.txtProductName.Enabled = true;
            }
            else
            {
                this.txtProductName.Enabled = false;
            }

            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// Projector installation location
        /// </summary>
        private void ckbLoaction_Click(object sender, System.EventArgs e)
        {
            // Enables the location text box only while its condition is checked.
            if (this.ckbLocation.Checked)
            {
                this.txtLocation.Enabled = true;
            }
            else
            {
                this.txtLocation.Enabled = false;
            }

            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// Power ON/OFF status
        /// </summary>
        private void ckbStatus_Click(object sender, System.EventArgs e)
        {
            // Enables the power-status drop-down only while its condition is checked.
            if (this.ckbStatus.Checked)
            {
                this.cmbStatus.Enabled = true;
            }
            else
            {
                this.cmbStatus.Enabled = false;
            }

            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// Error status
        /// </summary>
        private void ckbError_Click(object sender, System.EventArgs e)
        {
            // Enables the error drop-down only while its condition is checked.
            if (this.ckbError.Checked)
            {
                this.cmbError.Enabled = true;
            }
            else
            {
                this.cmbError.Enabled = false;
            }

            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// Lamp status
        /// </summary>
        private void ckbLamp_Click(object sender, System.EventArgs e)
        {
            // Enables the lamp-status drop-down only while its condition is checked.
            if (this.ckbLamp.Checked)
            {
                this.cmbLamp.Enabled = true;
            }
            else
            {
                this.cmbLamp.Enabled = false;
            }

            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// Lamp times condition
        /// </summary>
        private void ckbLampTimeConverted_Click(object sender, System.EventArgs e)
        {
            // Both the compare direction and the hours box follow this one checkbox.
            if (this.ckbLampTimeConverted.Checked)
            {
                this.cmbLampTimeConverted.Enabled = true;
                txtLampTimeConverted.Enabled = true;
            }
            else
            {
                this.cmbLampTimeConverted.Enabled = false;
                txtLampTimeConverted.Enabled = false;
            }

            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// Air Filter status condition
        /// </summary>
        private void ckbAirFilter_Click(object sender, System.EventArgs e)
        {
            // Enables the air-filter status drop-down only while its condition is checked.
            if (this.ckbAirFilter.Checked)
            {
                this.cmbAirFilter.Enabled = true;
            }
            else
            {
                this.cmbAirFilter.Enabled = false;
            }

            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// Filter times condition
        /// </summary>
        private void ckbFilterTime_Click(object sender, System.EventArgs e)
        {
            // Enables both filter-time inputs together, like the lamp-time pair.
            if (this.ckbFilterTime.Checked)
            {
                this.cmbFilterTime.Enabled = true;
                txtFilterTime.Enabled = true;
            }
            else
            {
                this.cmbFilterTime.Enabled = false;
                txtFilterTime.Enabled = false;
            }

            m_EditGroupInfoChanged = true;
        }
        
        /// <summary>
        /// Delete '\r' in text
        /// </summary>
        private void txtGroupName_TextChanged(object Sender, EventArgs E)
        {
            // Only hooked on TextBoxes, so the cast to TextBox gives a usable tb.
            try
            {
                TextBox tb = Sender as TextBox;
                // Cuts the text at the first carriage return and drops everything after it, so
                // pasted "A\r\nB" becomes "A".
                int i = tb.Text.IndexOf('\r');
                if (i > -1)
                {
                    // Setting Text raises TextChanged again; on that second pass there is no '\r'
                    // left, so it only sets the flag.
                    tb.Text = tb.Text.Remove(i);
                    // Moves the caret to the end, because replacing the text resets the caret
                    // position.
                    tb.SelectionStart = tb.Text.Length;
                }
                // Set on every text change, including the trim just above.
                m_EditGroupInfoChanged = true;
            }
            catch (Exception ex)
            {
                // Failures are only logged with 11090, and the text is left as it was.
                m_Logger.Error(11090, ex);
            }
        }

        /// <summary>
        /// Delete '\r' in text
        /// </summary>
        private void txtProjectorName_TextChanged(object Sender, EventArgs E)
        {
            try
            {
                // Same carriage-return trim as for the group name, applied to the projector-name
                // filter.
                TextBox tb = Sender as TextBox;
                int i = tb.Text.IndexOf('\r');
                if (i > -1)
                {
                    tb.Text = tb.Text.Remove(i);
                    tb.SelectionStart = tb.Text.Length;
                }
                m_EditGroupInfoChanged = true;
            }
            catch (Exception ex)
            {
                m_Logger.Error(11090, ex);
            }
        }

        /// <summary>
        /// Delete '\r' in text
        /// </summary>
        private void txtProductName_TextChanged(object Sender, EventArgs E)
        {
            try
            {
                // Same carriage-return trim, applied to the product-name filter.
                TextBox tb = Sender as TextBox;
                int i = tb.Text.IndexOf('\r');
                if (i > -1)
                {
                    tb.Text = tb.Text.Remove(i);
                    tb.SelectionStart = tb.Text.Length;
                }
                m_EditGroupInfoChanged = true;
            }
            catch (Exception ex)
            {
                m_Logger.Error(11090, ex);
            }
        }

        /// <summary>
        /// Delete '\r' in text
        /// </summary>
        private void txtLocation_TextChanged(object Sender, EventArgs E)
        {
            try
            {
                // Same carriage-return trim, applied to the location filter.
                TextBox tb = Sender as TextBox;
                int i = tb.Text.IndexOf('\r');
                if (i > -1)
                {
                    tb.Text = tb.Text.Remove(i);
                    tb.SelectionStart = tb.Text.Length;
                }
                m_EditGroupInfoChanged = true;
            }
            catch (Exception ex)
            {
                m_Logger.Error(11090, ex);
            }
        }

        /// <summary>
        /// ComboBox Status Text Changed
        /// </summary>
        private void cmbStatus_TextChanged(object Sender, EventArgs E)
        {
            // The combo TextChanged handlers only mark the form as changed; they are hooked after
            // Load makes its selections.
            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// ComboBox Status Text Changed
        /// </summary>
        private void cmbError_TextChanged(object Sender, EventArgs E)
        {
            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// ComboBox Status Text Changed
        /// </summary>
        private void cmbLamp_TextChanged(object Sender, EventArgs E)
        {
            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// ComboBox Status Text Changed
        /// </summary>
        private void cmbLampTimeConverted_TextChanged(object Sender, EventArgs E)
        {
            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// ComboBox Status Text Changed
        /// </summary>
        private void cmbAirFilter_TextChanged(object Sender, EventArgs E)
        {
            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// ComboBox Status Text Changed
        /// </summary>
        private void cmbFilterTime_TextChanged(object Sender, EventArgs E)
        {
            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// MaskedTextBox Status Text Changed
        /// </summary>
        private void mtbLampTimeConverted_TextChanged(object Sender, EventArgs E)
        {
            // Also raised when Leave rewrites the hours text, so leaving the box can count as a
            // change.
            m_EditGroupInfoChanged = true;
        }

        /// <summary>
        /// MaskedTextBox Status Text Changed
        /// </summary>
        private void mtbFilterTime_TextChanged(object Sender, EventArgs E)
        {
            m_EditGroupInfoChanged = true;
        }

        #region private mothod

        /// <summary>
        /// Set auto complete.
        /// </summary>
        private void SetAutoComplete()
        {
            // Builds suggestion lists for the three free-text filters from the names, product
            // names and places of the known projectors.
            try
            {
                AutoCompleteStringCollection cProductNames = new AutoCompleteStringCollection();
                AutoCompleteStringCollection cProjectorName = new AutoCompleteStringCollection();
                AutoCompleteStringCollection cInstallLocation = new AutoCompleteStringCollection();

                // Refreshes UI_GroupList before its count is checked below.
                m_UI_GroupManager.GetGroupList();
                // With no groups, no projectors are read and the three lists stay empty.
                if (m_UI_GroupManager.UI_GroupList.Count > 0)
                {
                    List<ProjectorInfo> projectorInfoList = m_UI_GroupManager.GetProjectorList(0);
                    foreach (ProjectorInfo li in projectorInfoList)
                    {
                        // Null entries and empty values are skipped; repeated values are added as
                        // they come.
                        if (li != null)
                        {
                            if (!string.IsNullOrEmpty(li.ProductName))
                            {
                                cProductNames.Add(li.ProductName);
                            }

                            if (!string.IsNullOrEmpty(li.ProjectorName))
                            {
                                cProjectorName.Add(li.ProjectorName);
                            }

                            if (!string.IsNullOrEmpty(li.Place))
                            {
                                cInstallLocation.Add(li.Place);
                            }
                        }
                    }
                }

                // Assigned even when empty; if an exception occurs earlier, the boxes keep their
                // previous sources.
                this.txtProductName.AutoCompleteCustomSource = cProductNames;
                this.txtProjectorName.AutoCompleteCustomSource = cProjectorName;
                this.txtLocation.AutoCompleteCustomSource = cInstallLocation;

            }
            catch (Exception ex)
            {
                // Failing auto-complete is only logged, and Load goes on.
                m_Logger.Error(11090, ex);
            }
        }

        /// <summary>
        /// Confirm input data
        /// </summary>
        /// <returns>Does the input data is saved? True Can Save, False Can't Save</returns>
        private bool CheckInput()
        {
            // Returns true only if every check passes; each failure shows its own warning, except
            // an exception, which is only logged as 11003.
            try
            {
                m_Logger.Info("Begin");
                // Names made only of whitespace count as empty, because the text is trimmed.
                if (this.txtGroupName.Text.Trim() == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.frmGroupsetting_GroupName_Empty_Error,
                        Properties.Resources.MessageBox_Warning_Title, System.Windows.Forms.MessageBoxButtons.OK);
                    return false;
                }
                else if (OpenType.GROUP_NEW == m_OpenType ||
                    // Determine whether the input content of the editor.
                    (OpenType.GROUP_EDIT == m_OpenType && this.txtGroupName.Text.Trim() != m_GroupName))
                {
                    // The duplicate check runs for every new group, and for an edit only when the
                    // trimmed name differs from the loaded name, so a group is not rejected for
                    // matching itself.
                    m_UI_GroupManager.GetGroupList();
                    foreach (ProjectorGroup every in m_UI_GroupManager.UI_GroupList)
                    {
                        // An exact, case-sensitive comparison of trimmed names; "Room" and "room"
                        // both pass.
                        if (every.GroupName == this.txtGroupName.Text.Trim())
                        {
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.frmGroupsetting_GroupName_Exit_Error,
                                Properties.Resources.MessageBox_Warning_Title, System.Windows.Forms.MessageBoxButtons.OK);
                            return false;
                        }
                    }
                }
                // A checked text condition needs non-blank text; an unchecked one may stay empty.
                if (this.ckbProductName.Checked && this.txtProductName.Text.Trim() == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.frmGroupsetting_ProductName_Empty_Error,
                    Properties.Resources.MessageBox_Warning_Title, System.Windows.Forms.MessageBoxButtons.OK);
                    return false;
                }

                if (this.ckbProjectorName.Checked && this.txtProjectorName.Text.Trim() == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.frmGroupsetting_ProjectorName_Empty_Error,
                    Properties.Resources.MessageBox_Warning_Title, System.Windows.Forms.MessageBoxButtons.OK);
                    return false;
                }

                if (this.ckbLocation.Checked && this.txtLocation.Text.Trim() == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.frmGroupsetting_Location_Empty_Error,
                    Properties.Resources.MessageBox_Warning_Title, System.Windows.Forms.MessageBoxButtons.OK);
                    return false;
                }

                m_Logger.Info("End");
                return true;
            }
            catch (Exception ex)
            {
                m_Logger.Error(11003, ex);
                return false;
            }
        }

        /// <summary>
        /// Get Hours(32)
        /// </summary>
        private int GetHours(string strHours)
        {
            // Turns box text into whole hours; null or empty gives 0, and otherwise the leading
            // digits are parsed.
            try
            {
                m_Logger.Info("Begin");
                int intHour = 0;
                if (!string.IsNullOrEmpty(strHours))
                {
                    // Non-empty text always yields digits here, "0" at least, so "abc" gives 0 and
                    // "120 Hours" gives 120.
                    string strHour = ExtractNum(strHours);
                    try
                    {
                        intHour = Convert.ToInt32(strHour);
                    }
                    catch (Exception e1)
                    {
                        m_Logger.Error("Convert.ToInt32 Error", e1);
                        intHour = 0;
                        // The conversion error is rethrown after logging, so btnOK_Click reports
                        // it rather than saving 0.
                        throw;
                    }
                }

                m_Logger.Info("End");
                return intHour;
            }
            catch (Exception ex)
            {
                m_Logger.Error(11004, ex);
                // The error is logged again with 11004 and passed up to the caller.
                throw;
            }
        }

        #region Toat DealWith
        /// <summary>
        /// Entry Check
        /// </summary>
        private void txtLampTimeConverted_Leave(object Sender, EventArgs E)
        {
            // Rewrites whatever is in the box into the "<digits> <hours>" form when focus leaves,
            // so "" becomes "0 " plus the hours word.
            txtLampTimeConverted.Text = TransferTimeText(txtLampTimeConverted.Text);
        }

        /// <summary>
        /// Entry Check
        /// </summary>
        private void txtLampTimeConverted_KeyPress(object Sender, KeyPressEventArgs E)
        {
            // Handled = true discards the key; the current selection length lets a digit replace
            // selected text even when five digits are already there.
            E.Handled = CheckKeyPress(
                txtLampTimeConverted.SelectionLength, txtLampTimeConverted.Text, E.KeyChar);
        }

        /// <summary>
        /// Entry Check
        /// </summary>
        private void txtFilterTime_Leave(object Sender, EventArgs E)
        {
            // Same normalization as the lamp-time box.
            txtFilterTime.Text = TransferTimeText(txtFilterTime.Text);
        }

        /// <summary>
        /// Entry Check
        /// </summary>
        private void txtFilterTime_KeyPress(object Sender, KeyPressEventArgs E)
        {
            // Same key filter as the lamp-time box.
            E.Handled = CheckKeyPress(
                txtFilterTime.SelectionLength, txtFilterTime.Text, E.KeyChar);
        }

        /// <summary>
        /// Entry Check
        /// </summary>
        private string TransferTimeText(string text)
        {
            // Keeps only the leading digits and appends one space and the localized hours word, so
            // "42xyz" becomes "42 " plus the word.
            text = ExtractNum(text) + " " + Properties.Resources.frmGroup_Hours;
            return text;
        }

        /// <summary>
        /// Entry Check
        /// </summary>
        private string ExtractNum(string text)
        {
            // Collects characters from the start of the text until the first non-number, so digits
            // after a letter or space are ignored, for example "12a34" gives "12".
            StringBuilder num = new StringBuilder();

            foreach (char ch in text)
            {
                // char.IsNumber accepts any Unicode number character, not just '0' to '9'.
                if (!char.IsNumber(ch))
                {
                    break;
                }
                num.Append(ch);
            }

            // Text with no leading digits, including empty text, gives "0", so callers always get
            // at least one digit.
            if (num.ToString() == string.Empty)
            {
                num.Append(0);
            }

            return num.ToString();
        }

        /// <summary>
        /// Entry Check
        /// </summary>
        private bool CheckKeyPress(int selectlen, string txt, char keychar)
        {
            // Returns true when the key must be rejected.
            bool flag = false;

            // Any key outside '0' to '9' is rejected, except backspace (character 8).
            if (keychar < '0' || keychar > '9')
            {
                if (keychar != 8)
                {
                    flag = true;
                }
            }

            string cN = ExtractNum(txt);
            // Caps the count at five digits: with "12345 Hours" and nothing selected, typing '6'
            // is rejected; backspace is always let through.
            if (selectlen == 0 && cN.Length >= 5 && keychar != 8)
            {
                flag = true;
            }

            return flag;
        }
        #endregion

        #region convert

        /// <summary>
        /// Convert Status Enum to Text
        /// </summary>
        public string ConvertStatusEnumToStr(StatusEnum enumdata)
        {
            // Gives the combo text for a power status; an unmapped value such as NONE throws, and
            // the exception is logged as 11007 and rethrown.
            try
            {
                string strData = string.Empty;
                switch (enumdata)
                {
                    case StatusEnum.DISCONNECT:
                        strData = Properties.Resources.frmGroupSetting_cmbStatus_Disconnect;
                        break;
                    case StatusEnum.USE:
                        strData = Properties.Resources.frmGroupSetting_cmbStatus_PowerOn;
                        break;
                    case StatusEnum.NOUSE:
                        strData = Properties.Resources.frmGroupSetting_cmbStatus_PowerOff;
                        break;
                    // Every value not listed here, including NONE, throws.
                    default:
                        throw new ArgumentException("StatusEnum is NONE");
                }
                return strData;
            }
            catch (Exception exp)
            {
                // The exception is logged and rethrown, so a Load caller ends in its catch, which
                // closes the form.
                this.m_Logger.Error(11007, exp);
                throw;
            }
        }

        /// <summary>
        /// Convert Error Enum to Text
        /// </summary>
        public string ConvertErrEnumToStr(ErrorTypeConditionEnum enumdata)
        {
            // Maps the two error conditions to the Yes and No texts; any other value is logged as
            // 11008 and rethrown.
            try
            {
                string strData = string.Empty;

                switch (enumdata)
                {
                    case ErrorTypeConditionEnum.ERROR:
                        strData = Properties.Resources.frmGroupSetting_cmbWarning_Yes;
                        break;
                    case ErrorTypeConditionEnum.NORMAL:
                        strData = Properties.Resources.frmGroupSetting_cmbWarning_No;
                        break;
                    default:
                        throw new ArgumentException("ErrorTypeConditionEnum is NONE");
                }
                return strData;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11008, exp);
                throw;
            }
        }

        /// <summary>
        ///  Convert Lamp Enum to Text
        /// </summary>
        public string ConvertLampEnumToStr(LampStatusEnum enumdata)
        {
            // Maps the five lamp states to their combo texts; any other value is logged as 11009
            // and rethrown.
            try
            {
                string strData = string.Empty;

                switch (enumdata)
                {
                    case LampStatusEnum.NORMAL:
                        strData = Properties.Resources.frmGroupSetting_cmbLamp_Normal;
                        break;
                    case LampStatusEnum.OBTAIN:
                        strData = Properties.Resources.frmGroupSetting_cmbLamp_Obtain;
                        break;
                    case LampStatusEnum.REPLACE:
                        strData = Properties.Resources.frmGroupSetting_cmbLamp_Replace;
                        break;
                    case LampStatusEnum.OBTORREPLACE:
                        strData = Properties.Resources.frmGroupSetting_cmbLamp_ObtOrReplace;
                        break;
                    case LampStatusEnum.ERROR:
                        strData = Properties.Resources.frmGroupSetting_cmbLamp_Error;
                        break;
                    default:
                        throw new ArgumentException("LampStatusEnum is NONE");
                }
                return strData;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11009, exp);
                throw;
            }
        }

        /// <summary>
        /// Convert Filter Enum to Text
        /// </summary>
        public string ConvertFilterEnumToStr(FilterStatusEnum enumdata)
        {
            // Maps the five filter states to their combo texts; any other value is logged as 11010
            // and rethrown.
            try
            {
                string strData = string.Empty;

                switch (enumdata)
                {
                    case FilterStatusEnum.NORMAL:
                        strData = Properties.Resources.frmGroupSetting_cmbFilter_Normal;
                        break;
                    case FilterStatusEnum.CLEANING:
                        strData = Properties.Resources.frmGroupSetting_cmbFilter_Cleaning;
                        break;
                    case FilterStatusEnum.REPLACE:
                        strData = Properties.Resources.frmGroupSetting_cmbFilter_Replace;
                        break;
                    case FilterStatusEnum.CLEANORREPLACE:
                        strData = Properties.Resources.frmGroupSetting_cmbFilter_CleanOrReplace;
                        break;
                    case FilterStatusEnum.ERROR:
                        strData = Properties.Resources.frmGroupSetting_cmbFilter_Error;
                        break;
                    default:
                        throw new ArgumentException("FilterStatusEnum is NONE");
                }
                return strData;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11010, exp);
                throw;
            }
        }

        /// <summary>
        ///  Convert Compare Enum to Text
        /// </summary>
        private string ConvertCompareTypeEnumToStr(CompareTypeEnum enumdata)
        {
            // Used by both time comparisons; only UPPER and DOWNER have a text, and any other
            // value is logged as 11011 and rethrown.
            try
            {
                string strData = string.Empty;

                switch (enumdata)
                {
                    case CompareTypeEnum.UPPER:
                        strData = Properties.Resources.frmGroupSetting_cmbUpDown_Upper;
                        break;
                    case CompareTypeEnum.DOWNER:
                        strData = Properties.Resources.frmGroupSetting_cmbUpDown_Downer;
                        break;
                    default:
                        throw new ArgumentException("CompareTypeEnum is NONE");
                }
                return strData;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11011, exp);
                throw;
            }
        }

        /// <summary>
        ///  Convert Text to Status Enum
        /// </summary>
        public StatusEnum ConvertStatusStrToEnum(string txt)
        {

            // Inverse of ConvertStatusEnumToStr; text matching no resource, whether from another
            // language or empty, throws and is logged as 11012.
            try
            {

                // NONE is never returned, because every path that leaves it unchanged throws.
                StatusEnum enumdata = StatusEnum.NONE;
                if (txt == Properties.Resources.frmGroupSetting_cmbStatus_Disconnect)
                {
                    enumdata = StatusEnum.DISCONNECT;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbStatus_PowerOn)
                {
                    enumdata = StatusEnum.USE;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbStatus_PowerOff)
                {
                    enumdata = StatusEnum.NOUSE;
                }
                else
                {
                    // Reaching btnOK_Click's catch, this aborts the save.
                    throw new ArgumentException("StatusEnum is NONE");
                }

                return enumdata;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11012, exp);
                throw;
            }
        }

        /// <summary>
        ///  Convert Text to Error Enum
        /// </summary>
        public ErrorTypeConditionEnum ConvertErrStrToEnum(string txt)
        {
            try
            {
                // Starts at NORMAL, but unmatched text still throws and is logged as 11013 rather
                // than falling back to it.
                ErrorTypeConditionEnum enumdata = ErrorTypeConditionEnum.NORMAL;
                if (txt == Properties.Resources.frmGroupSetting_cmbWarning_Yes)
                {
                    enumdata = ErrorTypeConditionEnum.ERROR;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbWarning_No)
                {
                    enumdata = ErrorTypeConditionEnum.NORMAL;
                }
                else
                {
                    throw new ArgumentException("ErrorTypeConditionEnum is NONE");
                }
                return enumdata;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11013, exp);
                throw;
            }
        }

        /// <summary>
        /// Convert Text to Lamp Enum
        /// </summary>
        public LampStatusEnum ConvertLampStrToEnum(string txt)
        {
            try
            {
                // Compared in the same order as SetCombBox adds the items; if two resource texts
                // were equal, the first branch would win.
                LampStatusEnum enumdata = LampStatusEnum.NONE;
                if (txt == Properties.Resources.frmGroupSetting_cmbLamp_Normal)
                {
                    enumdata = LampStatusEnum.NORMAL;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbLamp_Obtain)
                {
                    enumdata = LampStatusEnum.OBTAIN;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbLamp_Replace)
                {
                    enumdata = LampStatusEnum.REPLACE;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbLamp_ObtOrReplace)
                {
                    enumdata = LampStatusEnum.OBTORREPLACE;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbLamp_Error)
                {
                    enumdata = LampStatusEnum.ERROR;
                }
                else
                {
                    throw new ArgumentException("LampStatusEnum is NONE");
                }
                return enumdata;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11014, exp);
                throw;
            }
        }

        /// <summary>
        /// Convert Text to Filter Enum
        /// </summary>
        public FilterStatusEnum ConvertFilterStrToEnum(string txt)
        {
            try
            {
                // Same first-match rule for the filter texts; text matching nothing is logged as
                // 11015.
                FilterStatusEnum enumdata = FilterStatusEnum.NONE;
                if (txt == Properties.Resources.frmGroupSetting_cmbFilter_Normal)
                {
                    enumdata = FilterStatusEnum.NORMAL;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbFilter_Cleaning)
                {
                    enumdata = FilterStatusEnum.CLEANING;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbFilter_Replace)
                {
                    enumdata = FilterStatusEnum.REPLACE;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbFilter_CleanOrReplace)
                {
                    enumdata = FilterStatusEnum.CLEANORREPLACE;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbFilter_Error)
                {
                    enumdata = FilterStatusEnum.ERROR;
                }
                else
                {
                    throw new ArgumentException("FilterStatusEnum is NONE");
                }
                return enumdata;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11015, exp);
                throw;
            }
        }

        /// <summary>
        /// Convert Text to Compare Enum
        /// </summary>
        private CompareTypeEnum ConvertCompareTypeStrToEnum(string txt)
        {
            try
            {
                // Shared by the lamp-time and filter-time combos, which hold the same two texts.
                CompareTypeEnum enumdata = CompareTypeEnum.NONE;
                if (txt == Properties.Resources.frmGroupSetting_cmbUpDown_Upper)
                {
                    enumdata = CompareTypeEnum.UPPER;
                }
                else if (txt == Properties.Resources.frmGroupSetting_cmbUpDown_Downer)
                {
                    enumdata = CompareTypeEnum.DOWNER;
                }
                else
                {
                    // Logged as 11016 and rethrown to btnOK_Click.
                    throw new ArgumentException("CompareTypeEnum is NONE");
                }
                return enumdata;
            }
            catch (Exception exp)
            {
                this.m_Logger.Error(11016, exp);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Init comb box data
        /// </summary>
        private void SetCombBox()
        {
            // Must run before Load assigns any SelectedItem, because a string that is not in Items
            // leaves the selection empty.
            try
            {
                // The items are the exact resource strings that the Convert methods compare
                // against; the three status entries map to DISCONNECT, USE and NOUSE.
                cmbStatus.Items.Add(Properties.Resources.frmGroupSetting_cmbStatus_Disconnect);
                cmbStatus.Items.Add(Properties.Resources.frmGroupSetting_cmbStatus_PowerOn);
                cmbStatus.Items.Add(Properties.Resources.frmGroupSetting_cmbStatus_PowerOff);

                // The Yes and No texts map to ErrorTypeConditionEnum ERROR and NORMAL.
                cmbError.Items.Add(Properties.Resources.frmGroupSetting_cmbWarning_Yes);
                cmbError.Items.Add(Properties.Resources.frmGroupSetting_cmbWarning_No);

                cmbLamp.Items.Add(Properties.Resources.frmGroupSetting_cmbLamp_Normal);
                cmbLamp.Items.Add(Properties.Resources.frmGroupSetting_cmbLamp_Obtain);
                cmbLamp.Items.Add(Properties.Resources.frmGroupSetting_cmbLamp_Replace);
                cmbLamp.Items.Add(Properties.Resources.frmGroupSetting_cmbLamp_ObtOrReplace);
                cmbLamp.Items.Add(Properties.Resources.frmGroupSetting_cmbLamp_Error);

                // Both time combos get the same upper and lower pair.
                cmbLampTimeConverted.Items.Add(Properties.Resources.frmGroupSetting_cmbUpDown_Upper);
                cmbLampTimeConverted.Items.Add(Properties.Resources.frmGroupSetting_cmbUpDown_Downer);

                cmbAirFilter.Items.Add(Properties.Resources.frmGroupSetting_cmbFilter_Normal);
                cmbAirFilter.Items.Add(Properties.Resources.frmGroupSetting_cmbFilter_Cleaning);
                cmbAirFilter.Items.Add(Properties.Resources.frmGroupSetting_cmbFilter_Replace);
                cmbAirFilter.Items.Add(Properties.Resources.frmGroupSetting_cmbFilter_CleanOrReplace);
                cmbAirFilter.Items.Add(Properties.Resources.frmGroupSetting_cmbFilter_Error);

                cmbFilterTime.Items.Add(Properties.Resources.frmGroupSetting_cmbUpDown_Upper);
                cmbFilterTime.Items.Add(Properties.Resources.frmGroupSetting_cmbUpDown_Downer);
            }
            catch (Exception ex)
            {
                // A failure is only logged, which can leave a combo partly filled; a later
                // SelectedItem assignment or conversion would then fail.
                m_Logger.Error(11090, ex);
            }
        }

        private int GetBytes(string str)
        {
            try
            {
                m_Logger.Info("Begin");

                int iReturn = 0;

                if (string.IsNullOrEmpty(str))
                {
                    iReturn = 0;
                }
                else
                {
                    iReturn = System.Text.Encoding.Unicode.GetBytes(str.Trim()).Length;
                }

                m_Logger.Info("End");
                return iReturn;
            }
            catch (Exception ex)
            {
                m_Logger.Error(11004, ex);
                throw;
            }
        }
        #endregion
    }
}
