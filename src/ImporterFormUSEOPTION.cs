/*
 * A dialog for choosing a print format: clicking OK stores "BASIC" or "LABEL" in ShowMethod, then
 * closes and disposes the form, so callers read ShowMethod after it returns.
 */
namespace TalraVik
{
    using System;
    using System.Windows.Forms;

    public class ImporterFormUSEOPTION : Form
    {
        private Button btn_OK;
        private BindingSource bindingSource1;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private RadioButton rd_BASIC;
        private RadioButton rd_LABEL;
        /// <summary>
        /// Stays empty until OK is clicked; rd_BASIC starts checked, so OK yields "BASIC" unless
        /// rd_LABEL was chosen.
        /// </summary>
        public string ShowMethod = "";

        public ImporterFormUSEOPTION()
        {
            this.InitializeComponent();
        }


        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (this.rd_BASIC.Checked)
            {
                this.ShowMethod = "BASIC";
            }
            else if (this.rd_LABEL.Checked)
            {
                this.ShowMethod = "LABEL";
            }
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Frees the designer container and the components it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new GroupBox();
            this.rd_LABEL = new RadioButton();
            this.rd_BASIC = new RadioButton();
            this.btn_OK = new Button();
            this.bindingSource1 = new BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource1).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.rd_LABEL);
            this.groupBox1.Controls.Add(this.rd_BASIC);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(299, 0x43);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "列印格式";
            this.rd_LABEL.AutoSize = true;
            this.rd_LABEL.Location = new System.Drawing.Point(0x7b, 0x15);
            this.rd_LABEL.Name = "rd_LABEL";
            this.rd_LABEL.Size = new System.Drawing.Size(0x3b, 0x10);
            this.rd_LABEL.TabIndex = 1;
            this.rd_LABEL.Text = "名址條";
            this.rd_LABEL.UseVisualStyleBackColor = true;
            this.rd_BASIC.AutoSize = true;
            this.rd_BASIC.Checked = true;
            this.rd_BASIC.Location = new System.Drawing.Point(15, 0x15);
            this.rd_BASIC.Name = "rd_BASIC";
            this.rd_BASIC.Size = new System.Drawing.Size(0x47, 0x10);
            this.rd_BASIC.TabIndex = 0;
            this.rd_BASIC.TabStop = true;
            this.rd_BASIC.Text = "基本資料";
            this.rd_BASIC.UseVisualStyleBackColor = true;
            this.btn_OK.DialogResult = DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(0x148, 0x38);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "確定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x19f, 110);
            base.Controls.Add(this.btn_OK);
            base.Controls.Add(this.groupBox1);
            base.Name = "ImporterFormOPTION";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "列印";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
