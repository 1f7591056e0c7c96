namespace SWL31_UT
{
    partial class IndividualSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblParameter = new System.Windows.Forms.Label();
            this.lblChildType = new System.Windows.Forms.Label();
            this.dgvIndividual = new System.Windows.Forms.DataGridView();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.txtChildType = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIndividual)).BeginInit();
            this.SuspendLayout();
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(34, 25);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(53, 12);
            this.lblParameter.TabIndex = 0;
            this.lblParameter.Text = "子局番号";
            // 
            // lblChildType
            // 
            this.lblChildType.AutoSize = true;
            this.lblChildType.Location = new System.Drawing.Point(35, 51);
            this.lblChildType.Name = "lblChildType";
            this.lblChildType.Size = new System.Drawing.Size(65, 12);
            this.lblChildType.TabIndex = 1;
            this.lblChildType.Text = "ユニットタイプ";
            // 
            // dgvIndividual
            // 
            this.dgvIndividual.AllowUserToAddRows = false;
            this.dgvIndividual.AllowUserToDeleteRows = false;
            this.dgvIndividual.AllowUserToResizeColumns = false;
            this.dgvIndividual.AllowUserToResizeRows = false;
            this.dgvIndividual.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvIndividual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIndividual.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIndividual.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIndividual.Location = new System.Drawing.Point(37, 73);
            this.dgvIndividual.MultiSelect = false;
            this.dgvIndividual.Name = "dgvIndividual";
            this.dgvIndividual.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvIndividual.RowTemplate.Height = 21;
            this.dgvIndividual.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIndividual.Size = new System.Drawing.Size(481, 513);
            this.dgvIndividual.TabIndex = 2;
            this.dgvIndividual.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIndividual_CellClick);
            this.dgvIndividual.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_DataGridView_CellValidating);
            // 
            // txtParameter
            // 
            this.txtParameter.Location = new System.Drawing.Point(143, 17);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.ReadOnly = true;
            this.txtParameter.Size = new System.Drawing.Size(268, 19);
            this.txtParameter.TabIndex = 3;
            // 
            // txtChildType
            // 
            this.txtChildType.BackColor = System.Drawing.Color.White;
            this.txtChildType.Location = new System.Drawing.Point(143, 48);
            this.txtChildType.Name = "txtChildType";
            this.txtChildType.ReadOnly = true;
            this.txtChildType.Size = new System.Drawing.Size(268, 19);
            this.txtChildType.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(199, 597);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 596);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // IndividualSetting
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(530, 631);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtChildType);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.dgvIndividual);
            this.Controls.Add(this.lblChildType);
            this.Controls.Add(this.lblParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "IndividualSetting";
            this.Text = "個別設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IndividualSetting_FormClosing);
            this.Load += new System.EventHandler(this.IndividualSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIndividual)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblParameter;
        private System.Windows.Forms.Label lblChildType;
        private System.Windows.Forms.DataGridView dgvIndividual;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.TextBox txtChildType;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
