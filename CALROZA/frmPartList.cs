/*
 * Shows the library parts from CDBControl.GetPartList as rows of code, package code and package
 * type, leaving out every code already in the list given to the constructor. The Add button or a
 * double-click on the list raises AddPart with the selected row's three texts and then removes
 * that row, so a part cannot be added twice while the form is open. The list passed in is only
 * read; it is not updated here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CALROZA
{
    /// <summary>
    /// Lists the library's parts that are not in listPart yet. A chosen part is handed on through
    /// AddPart and taken off the list.
    /// </summary>
    public class frmPartList : Form
    {
        public delegate void AddPartEventHandler(object sender, EventArgs e, string code, string package, string type);
        public event AddPartEventHandler AddPart;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewPart;
        private System.Windows.Forms.ColumnHeader listPart;
        private System.Windows.Forms.ColumnHeader listPackage;
        private System.Windows.Forms.ColumnHeader listType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;

        CDBControl dbControl = new CDBControl();

        public frmPartList(List<string> listPart)
        {
            InitializeComponent();
            LoadPartList(listPart);
        }

        private void LoadPartList(List<string> listPart)
        {
            DataTable dt = dbControl.GetPartList();

            foreach (DataRow row in dt.Rows)
            {
                string code = row["Code"].ToString();

                // List.Contains compares with ordinary string equality, so a code that differs
                // only in case or spacing still appears.
                if (listPart.Contains(code))
                    continue;

                System.Windows.Forms.ListViewItem item = new ListViewItem(code);
                item.SubItems.Add(row["PkgCode"].ToString());
                item.SubItems.Add(row["PkgType"].ToString());
                listViewPart.Items.Add(item);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row can be selected; with none selected, a click
            // or double-click does nothing.
            if (listViewPart.SelectedItems.Count < 1) return;

            System.Windows.Forms.ListViewItem item = listViewPart.SelectedItems[0];

            // Subitems 0, 1 and 2 are the code, PkgCode and PkgType added in LoadPartList, in the
            // order of the columns.
            AddPart(this, e, item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text);
            item.Remove();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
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
            this.listViewPart = new System.Windows.Forms.ListView();
            this.listPart = new System.Windows.Forms.ColumnHeader();
            this.listPackage = new System.Windows.Forms.ColumnHeader();
            this.listType = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewPart
            // 
            this.listViewPart.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listPart,
            this.listPackage,
            this.listType});
            this.listViewPart.FullRowSelect = true;
            this.listViewPart.GridLines = true;
            this.listViewPart.HideSelection = false;
            this.listViewPart.Location = new System.Drawing.Point(25, 25);
            this.listViewPart.MultiSelect = false;
            this.listViewPart.Name = "listViewPart";
            this.listViewPart.Size = new System.Drawing.Size(364, 290);
            this.listViewPart.TabIndex = 0;
            this.listViewPart.UseCompatibleStateImageBehavior = false;
            this.listViewPart.View = System.Windows.Forms.View.Details;
            this.listViewPart.DoubleClick += new System.EventHandler(this.btnAdd_Click);
            // 
            // listPart
            // 
            this.listPart.Text = "Part Name";
            this.listPart.Width = 120;
            // 
            // listPackage
            // 
            this.listPackage.Text = "Package";
            this.listPackage.Width = 120;
            // 
            // listType
            // 
            this.listType.Text = "Type";
            this.listType.Width = 120;
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Location = new System.Drawing.Point(410, 67);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(87, 44);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(410, 139);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 44);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPartList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 339);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.listViewPart);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPartList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "파트 추가";
            this.ResumeLayout(false);
        }
    }
}
