using System;
using System.Windows.Forms;
using System.Drawing;

namespace DORLELIO.ProjectorManagerCommon
{
    public partial class ucIPAddr : UserControl
    {
        // UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private TextBox textBox1;
        private TextBox baseText;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox label1;
        private TextBox label2;
        private TextBox label3;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.baseText = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.label1 = new TextBox();
            this.label2 = new TextBox();
            this.label3 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(18, 3);
            this.textBox1.MaxLength = 3;
            this.textBox1.Name = "textBox1";
            this.textBox1.ShortcutsEnabled = false;
            this.textBox1.Size = new System.Drawing.Size(31, 12);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "0";
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // baseText
            // 
            this.baseText.Location = new System.Drawing.Point(0, 0);
            this.baseText.Name = "baseText";
            this.baseText.ShortcutsEnabled = false;
            this.baseText.Size = new System.Drawing.Size(180, 19);
            this.baseText.TabIndex = 7;
            this.baseText.TabStop = false;
            this.baseText.Enter += new System.EventHandler(baseText_Enter);
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(56, 3);
            this.textBox2.MaxLength = 3;
            this.textBox2.Name = "textBox2";
            this.textBox2.ShortcutsEnabled = false;
            this.textBox2.Size = new System.Drawing.Size(31, 12);
            this.textBox2.TabIndex = 8;
            this.textBox2.TabStop = false;
            this.textBox2.Text = "0";
            this.textBox2.TextAlign = HorizontalAlignment.Center;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.KeyDown += new KeyEventHandler(this.textBox2_KeyDown);
            this.textBox2.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox3
            // 
            this.textBox3.BorderStyle = BorderStyle.None;
            this.textBox3.Location = new System.Drawing.Point(94, 3);
            this.textBox3.MaxLength = 3;
            this.textBox3.Name = "textBox3";
            this.textBox3.ShortcutsEnabled = false;
            this.textBox3.Size = new System.Drawing.Size(31, 12);
            this.textBox3.TabIndex = 9;
            this.textBox3.TabStop = false;
            this.textBox3.Text = "0";
            this.textBox3.TextAlign = HorizontalAlignment.Center;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.textBox3.KeyDown += new KeyEventHandler(this.textBox3_KeyDown);
            this.textBox3.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox4
            // 
            this.textBox4.BorderStyle = BorderStyle.None;
            this.textBox4.Location = new System.Drawing.Point(132, 3);
            this.textBox4.MaxLength = 3;
            this.textBox4.Name = "textBox4";
            this.textBox4.ShortcutsEnabled = false;
            this.textBox4.Size = new System.Drawing.Size(31, 12);
            this.textBox4.TabIndex = 10;
            this.textBox4.TabStop = false;
            this.textBox4.Text = "0";
            this.textBox4.TextAlign = HorizontalAlignment.Center;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.textBox4.KeyDown += new KeyEventHandler(this.textBox4_KeyDown);
            this.textBox4.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.None;
            this.label1.Location = new System.Drawing.Point(49, 4);
            this.label1.Name = "label1";
            this.label1.ShortcutsEnabled = false;
            this.label1.Size = new System.Drawing.Size(7, 12);
            this.label1.TabIndex = 14;
            this.label1.TabStop = false;
            this.label1.Text = ".";
            this.label1.Enter += new EventHandler(label1_Enter);
            // 
            // label2
            // 
            this.label2.BorderStyle = BorderStyle.None;
            this.label2.Location = new System.Drawing.Point(87, 3);
            this.label2.Name = "label2";
            this.label2.ShortcutsEnabled = false;
            this.label2.Size = new System.Drawing.Size(7, 12);
            this.label2.TabIndex = 15;
            this.label2.TabStop = false;
            this.label2.Text = ".";
            this.label2.Enter += new EventHandler(label2_Enter);
            // 
            // label3
            // 
            this.label3.BorderStyle = BorderStyle.None;
            this.label3.Location = new System.Drawing.Point(125, 4);
            this.label3.Name = "label3";
            this.label3.ShortcutsEnabled = false;
            this.label3.Size = new System.Drawing.Size(7, 12);
            this.label3.TabIndex = 16;
            this.label3.TabStop = false;
            this.label3.Text = ".";
            this.label3.Enter += new EventHandler(label3_Enter);
            // 
            // ucIPAddr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.baseText);
            this.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Name = "ucIPAddr";
            this.Size = new System.Drawing.Size(180, 19);
            this.Load += new System.EventHandler(this.ucIPAddr_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
