/*
 * Shows a rename grid with one row per NameCheck, in list order: the check flag, the name as read
 * (read-only) and the new name. OK copies each row's check and new name back by position, row i
 * into item i, so the caller sees the changes through the list it passed in. Cancel writes nothing
 * back. Both buttons set DialogResult before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ExcelApplication
{
    /// <summary>
    /// Rename dialog for the split: one row per part name. A checked row's new name replaces the
    /// name as read; OK writes the rows back into the same NameCheck objects.
    /// </summary>
    public class NameCheckList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBfName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAfName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private List<ExcelEdit.NameCheck> mNameCheck;

        public NameCheckList(List<ExcelEdit.NameCheck> nameCheck)
        {
            InitializeComponent();

            mNameCheck = nameCheck;
            for (int i = 0; i < mNameCheck.Count; i++)
            {
                dgvName.Rows.Add(mNameCheck[i].bCheck, mNameCheck[i].bfName, mNameCheck[i].afName);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, such as a box just ticked or text still
            // being typed. Without this, the last edit could be missing from Value.
            dgvName.EndEdit();

            for (int i = 0; i < mNameCheck.Count; i++)
            {
                // An empty cell becomes false here and an empty string for the new name, because
                // Convert.ToBoolean and Convert.ToString map null to those values.
                mNameCheck[i].bCheck = Convert.ToBoolean(dgvName.Rows[i].Cells[0].Value);
                mNameCheck[i].afName = Convert.ToString(dgvName.Rows[i].Cells[2].Value);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvName = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBfName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAfName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvName)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvName
            // 
            this.dgvName.AllowUserToAddRows = false;
            this.dgvName.AllowUserToDeleteRows = false;
            this.dgvName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colBfName,
            this.colAfName});
            this.dgvName.Location = new System.Drawing.Point(12, 12);
            this.dgvName.Name = "dgvName";
            this.dgvName.RowTemplate.Height = 23;
            this.dgvName.Size = new System.Drawing.Size(460, 330);
            this.dgvName.TabIndex = 0;
            // 
            // colCheck
            // 
            this.colCheck.FillWeight = 20F;
            this.colCheck.HeaderText = "변경";
            this.colCheck.Name = "bCheck";
            // 
            // colBfName
            // 
            this.colBfName.HeaderText = "부품명";
            this.colBfName.Name = "bfName";
            this.colBfName.ReadOnly = true;
            // 
            // colAfName
            // 
            this.colAfName.HeaderText = "변경할 이름";
            this.colAfName.Name = "afName";
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(316, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 38);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(397, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 38);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NameCheckList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 402);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameCheckList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "부품명 확인";
            ((System.ComponentModel.ISupportInitialize)(this.dgvName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
