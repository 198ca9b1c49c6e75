namespace DORLELIO.ProjectorManagerUI
{
    partial class frmUpdateInterval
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateInterval));
            this.lblGetProjectorStatusEvery = new System.Windows.Forms.Label();
            this.lblGetProjectorEvery = new System.Windows.Forms.Label();
            this.cmbGetProjectorStatusEvery = new System.Windows.Forms.ComboBox();
            this.cmbGetProjectorEvery = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblGetProjectorStatusEvery
            // 
            resources.ApplyResources(this.lblGetProjectorStatusEvery, "lblGetProjectorStatusEvery");
            this.lblGetProjectorStatusEvery.Name = "lblGetProjectorStatusEvery";
            // 
            // lblGetProjectorEvery
            // 
            resources.ApplyResources(this.lblGetProjectorEvery, "lblGetProjectorEvery");
            this.lblGetProjectorEvery.Name = "lblGetProjectorEvery";
            // 
            // cmbGetProjectorStatusEvery
            // 
            this.cmbGetProjectorStatusEvery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGetProjectorStatusEvery.FormattingEnabled = true;
            this.cmbGetProjectorStatusEvery.Items.AddRange(new object[] {
            resources.GetString("cmbGetProjectorStatusEvery.Items"),
            resources.GetString("cmbGetProjectorStatusEvery.Items1"),
            resources.GetString("cmbGetProjectorStatusEvery.Items2"),
            resources.GetString("cmbGetProjectorStatusEvery.Items3"),
            resources.GetString("cmbGetProjectorStatusEvery.Items4")});
            resources.ApplyResources(this.cmbGetProjectorStatusEvery, "cmbGetProjectorStatusEvery");
            this.cmbGetProjectorStatusEvery.Name = "cmbGetProjectorStatusEvery";
            // 
            // cmbGetProjectorEvery
            // 
            this.cmbGetProjectorEvery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGetProjectorEvery.FormattingEnabled = true;
            this.cmbGetProjectorEvery.Items.AddRange(new object[] {
            resources.GetString("cmbGetProjectorEvery.Items"),
            resources.GetString("cmbGetProjectorEvery.Items1"),
            resources.GetString("cmbGetProjectorEvery.Items2"),
            resources.GetString("cmbGetProjectorEvery.Items3"),
            resources.GetString("cmbGetProjectorEvery.Items4"),
            resources.GetString("cmbGetProjectorEvery.Items5"),
            resources.GetString("cmbGetProjectorEvery.Items6")});
            resources.ApplyResources(this.cmbGetProjectorEvery, "cmbGetProjectorEvery");
            this.cmbGetProjectorEvery.Name = "cmbGetProjectorEvery";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmUpdateInterval
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbGetProjectorEvery);
            this.Controls.Add(this.cmbGetProjectorStatusEvery);
            this.Controls.Add(this.lblGetProjectorEvery);
            this.Controls.Add(this.lblGetProjectorStatusEvery);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateInterval";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.frmUpdateInterval_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGetProjectorStatusEvery;
        private System.Windows.Forms.Label lblGetProjectorEvery;
        private System.Windows.Forms.ComboBox cmbGetProjectorStatusEvery;
        private System.Windows.Forms.ComboBox cmbGetProjectorEvery;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
    }
}
