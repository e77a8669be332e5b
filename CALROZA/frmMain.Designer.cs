namespace CALROZA
{
	partial class frmMain
	{
		private System.ComponentModel.IContainer components = null;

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
			this.pnlMenu = new System.Windows.Forms.Panel();
			this.btnCreateJob = new System.Windows.Forms.Button();
			this.btnPart = new System.Windows.Forms.Button();
			this.btnExcel = new System.Windows.Forms.Button();
			this.pnlBoard = new System.Windows.Forms.Panel();
			this.pnlMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMenu
			// 
			this.pnlMenu.Controls.Add(this.btnExcel);
			this.pnlMenu.Controls.Add(this.btnPart);
			this.pnlMenu.Controls.Add(this.btnCreateJob);
			this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMenu.Location = new System.Drawing.Point(0, 0);
			this.pnlMenu.Name = "pnlMenu";
			this.pnlMenu.Size = new System.Drawing.Size(984, 56);
			this.pnlMenu.TabIndex = 0;
			// 
			// btnCreateJob
			// 
			this.btnCreateJob.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCreateJob.Location = new System.Drawing.Point(12, 9);
			this.btnCreateJob.Name = "btnCreateJob";
			this.btnCreateJob.Size = new System.Drawing.Size(120, 38);
			this.btnCreateJob.TabIndex = 0;
			this.btnCreateJob.Text = "작업 파일 만들기";
			this.btnCreateJob.UseVisualStyleBackColor = true;
			this.btnCreateJob.Click += new System.EventHandler(this.btnCreateJob_Click);
			// 
			// btnPart
			// 
			this.btnPart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPart.Location = new System.Drawing.Point(138, 9);
			this.btnPart.Name = "btnPart";
			this.btnPart.Size = new System.Drawing.Size(120, 38);
			this.btnPart.TabIndex = 1;
			this.btnPart.Text = "파트 편집";
			this.btnPart.UseVisualStyleBackColor = true;
			this.btnPart.Click += new System.EventHandler(this.btnPart_Click);
			// 
			// btnExcel
			// 
			this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExcel.Location = new System.Drawing.Point(264, 9);
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.Size = new System.Drawing.Size(120, 38);
			this.btnExcel.TabIndex = 2;
			this.btnExcel.Text = "엑셀 편집";
			this.btnExcel.UseVisualStyleBackColor = true;
			this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
			// 
			// pnlBoard
			// 
			this.pnlBoard.BackColor = System.Drawing.Color.Black;
			this.pnlBoard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBoard.Location = new System.Drawing.Point(0, 56);
			this.pnlBoard.Name = "pnlBoard";
			this.pnlBoard.Size = new System.Drawing.Size(984, 605);
			this.pnlBoard.TabIndex = 1;
			this.pnlBoard.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBoard_Paint);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(984, 661);
			this.Controls.Add(this.pnlBoard);
			this.Controls.Add(this.pnlMenu);
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CALROZA";
			this.pnlMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnlMenu;
		private System.Windows.Forms.Button btnCreateJob;
		private System.Windows.Forms.Button btnPart;
		private System.Windows.Forms.Button btnExcel;
		private System.Windows.Forms.Panel pnlBoard;
	}
}
