namespace CALROZA
{
	partial class frmCreateJobFile
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvPart = new System.Windows.Forms.DataGridView();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnAddPkg = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtThickness = new System.Windows.Forms.TextBox();
			this.txtPCBHeight = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtPCBWidth = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtOriginY = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtOriginX = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rdbFidNoUse = new System.Windows.Forms.RadioButton();
			this.rdbFidUse = new System.Windows.Forms.RadioButton();
			this.txtFidY2 = new System.Windows.Forms.TextBox();
			this.txtFidX2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.txtFidY1 = new System.Windows.Forms.TextBox();
			this.txtFidX1 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.colPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPosX = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPosY = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRotation = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPackage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvPart)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvPart
			// 
			this.dgvPart.AllowUserToAddRows = false;
			this.dgvPart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvPart.BackgroundColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvPart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvPart.ColumnHeadersHeight = 25;
			this.dgvPart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPart,
            this.colLocation,
            this.colPosX,
            this.colPosY,
            this.colRotation,
            this.colPackage});
			this.dgvPart.GridColor = System.Drawing.SystemColors.ActiveBorder;
			this.dgvPart.Location = new System.Drawing.Point(1, 190);
			this.dgvPart.MultiSelect = false;
			this.dgvPart.Name = "dgvPart";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvPart.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvPart.RowHeadersWidth = 50;
			this.dgvPart.RowTemplate.Height = 23;
			this.dgvPart.Size = new System.Drawing.Size(703, 318);
			this.dgvPart.TabIndex = 10;
			this.dgvPart.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPart_CellEndEdit);
			this.dgvPart.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvPart_RowsAdded);
			this.dgvPart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPart_KeyDown);
			this.dgvPart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPart_KeyPress);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnMoveDown.Location = new System.Drawing.Point(87, 12);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(69, 35);
			this.btnMoveDown.TabIndex = 12;
			this.btnMoveDown.Text = "↓ 이동";
			this.btnMoveDown.UseVisualStyleBackColor = true;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAdd.Location = new System.Drawing.Point(162, 12);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(69, 35);
			this.btnAdd.TabIndex = 13;
			this.btnAdd.Text = "추가";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDel
			// 
			this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDel.Location = new System.Drawing.Point(237, 12);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(69, 35);
			this.btnDel.TabIndex = 14;
			this.btnDel.Text = "삭제";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEdit.Location = new System.Drawing.Point(403, 12);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(85, 35);
			this.btnEdit.TabIndex = 16;
			this.btnEdit.Text = "패키지 수정";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Location = new System.Drawing.Point(515, 12);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 35);
			this.btnOK.TabIndex = 17;
			this.btnOK.Text = "완료";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Location = new System.Drawing.Point(607, 12);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 35);
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnMoveUp.Location = new System.Drawing.Point(12, 12);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(69, 35);
			this.btnMoveUp.TabIndex = 11;
			this.btnMoveUp.Text = "↑ 이동";
			this.btnMoveUp.UseVisualStyleBackColor = true;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnAddPkg
			// 
			this.btnAddPkg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddPkg.Location = new System.Drawing.Point(312, 12);
			this.btnAddPkg.Name = "btnAddPkg";
			this.btnAddPkg.Size = new System.Drawing.Size(85, 35);
			this.btnAddPkg.TabIndex = 15;
			this.btnAddPkg.Text = "패키지 넣기";
			this.btnAddPkg.UseVisualStyleBackColor = true;
			this.btnAddPkg.Click += new System.EventHandler(this.btnAddPkg_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtThickness);
			this.groupBox1.Controls.Add(this.txtPCBHeight);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.txtPCBWidth);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(12, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(206, 121);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "PCB";
			// 
			// txtThickness
			// 
			this.txtThickness.Location = new System.Drawing.Point(118, 87);
			this.txtThickness.Name = "txtThickness";
			this.txtThickness.Size = new System.Drawing.Size(70, 21);
			this.txtThickness.TabIndex = 3;
			this.txtThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtThickness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtThickness.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// txtPCBHeight
			// 
			this.txtPCBHeight.Location = new System.Drawing.Point(118, 54);
			this.txtPCBHeight.Name = "txtPCBHeight";
			this.txtPCBHeight.Size = new System.Drawing.Size(70, 21);
			this.txtPCBHeight.TabIndex = 2;
			this.txtPCBHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPCBHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtPCBHeight.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 90);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(102, 12);
			this.label10.TabIndex = 7;
			this.label10.Text = "두께 (Thickness)";
			// 
			// txtPCBWidth
			// 
			this.txtPCBWidth.Location = new System.Drawing.Point(118, 20);
			this.txtPCBWidth.Name = "txtPCBWidth";
			this.txtPCBWidth.Size = new System.Drawing.Size(70, 21);
			this.txtPCBWidth.TabIndex = 1;
			this.txtPCBWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPCBWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtPCBWidth.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 12);
			this.label2.TabIndex = 7;
			this.label2.Text = "세로 (Height)";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 12);
			this.label1.TabIndex = 6;
			this.label1.Text = "가로 (Width)";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtOriginY);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.txtOriginX);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Location = new System.Drawing.Point(241, 60);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(166, 121);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "오리진 (Origin)";
			// 
			// txtOriginY
			// 
			this.txtOriginY.Location = new System.Drawing.Point(76, 62);
			this.txtOriginY.Name = "txtOriginY";
			this.txtOriginY.Size = new System.Drawing.Size(70, 21);
			this.txtOriginY.TabIndex = 5;
			this.txtOriginY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtOriginY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtOriginY.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 97);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(126, 12);
			this.label5.TabIndex = 7;
			this.label5.Text = "※ PCB 우측하단 기준";
			// 
			// txtOriginX
			// 
			this.txtOriginX.Location = new System.Drawing.Point(76, 30);
			this.txtOriginX.Name = "txtOriginX";
			this.txtOriginX.Size = new System.Drawing.Size(70, 21);
			this.txtOriginX.TabIndex = 4;
			this.txtOriginX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtOriginX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtOriginX.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(17, 36);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(37, 12);
			this.label4.TabIndex = 9;
			this.label4.Text = "X좌표";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 12);
			this.label3.TabIndex = 11;
			this.label3.Text = "Y좌표";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rdbFidNoUse);
			this.groupBox3.Controls.Add(this.rdbFidUse);
			this.groupBox3.Controls.Add(this.txtFidY2);
			this.groupBox3.Controls.Add(this.txtFidX2);
			this.groupBox3.Controls.Add(this.textBox1);
			this.groupBox3.Controls.Add(this.txtFidY1);
			this.groupBox3.Controls.Add(this.txtFidX1);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.textBox2);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Location = new System.Drawing.Point(434, 60);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(261, 121);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "피듀셜 (Fiducial)";
			// 
			// rdbFidNoUse
			// 
			this.rdbFidNoUse.AutoSize = true;
			this.rdbFidNoUse.Location = new System.Drawing.Point(150, 96);
			this.rdbFidNoUse.Name = "rdbFidNoUse";
			this.rdbFidNoUse.Size = new System.Drawing.Size(79, 16);
			this.rdbFidNoUse.TabIndex = 18;
			this.rdbFidNoUse.Text = "사용 안 함";
			this.rdbFidNoUse.UseVisualStyleBackColor = true;
			this.rdbFidNoUse.CheckedChanged += new System.EventHandler(this.rdbFidUse_CheckedChanged);
			// 
			// rdbFidUse
			// 
			this.rdbFidUse.AutoSize = true;
			this.rdbFidUse.Checked = true;
			this.rdbFidUse.Location = new System.Drawing.Point(74, 96);
			this.rdbFidUse.Name = "rdbFidUse";
			this.rdbFidUse.Size = new System.Drawing.Size(47, 16);
			this.rdbFidUse.TabIndex = 17;
			this.rdbFidUse.TabStop = true;
			this.rdbFidUse.Text = "사용";
			this.rdbFidUse.UseVisualStyleBackColor = true;
			this.rdbFidUse.CheckedChanged += new System.EventHandler(this.rdbFidUse_CheckedChanged);
			// 
			// txtFidY2
			// 
			this.txtFidY2.Location = new System.Drawing.Point(160, 68);
			this.txtFidY2.Name = "txtFidY2";
			this.txtFidY2.Size = new System.Drawing.Size(70, 21);
			this.txtFidY2.TabIndex = 9;
			this.txtFidY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtFidY2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtFidY2.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// txtFidX2
			// 
			this.txtFidX2.Location = new System.Drawing.Point(70, 68);
			this.txtFidX2.Name = "txtFidX2";
			this.txtFidX2.Size = new System.Drawing.Size(70, 21);
			this.txtFidX2.TabIndex = 8;
			this.txtFidX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtFidX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtFidX2.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(70, 68);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(70, 21);
			this.textBox1.TabIndex = 16;
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtFidY1
			// 
			this.txtFidY1.Location = new System.Drawing.Point(160, 41);
			this.txtFidY1.Name = "txtFidY1";
			this.txtFidY1.Size = new System.Drawing.Size(70, 21);
			this.txtFidY1.TabIndex = 7;
			this.txtFidY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtFidY1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtFidY1.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// txtFidX1
			// 
			this.txtFidX1.Location = new System.Drawing.Point(70, 41);
			this.txtFidX1.Name = "txtFidX1";
			this.txtFidX1.Size = new System.Drawing.Size(70, 21);
			this.txtFidX1.TabIndex = 6;
			this.txtFidX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtFidX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			this.txtFidX1.Validated += new System.EventHandler(this.txtBox_Validated);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(176, 22);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(37, 12);
			this.label9.TabIndex = 15;
			this.label9.Text = "Y좌표";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(70, 41);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(70, 21);
			this.textBox2.TabIndex = 14;
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(83, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(37, 12);
			this.label8.TabIndex = 13;
			this.label8.Text = "X좌표";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(28, 71);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(23, 12);
			this.label7.TabIndex = 15;
			this.label7.Text = "2번";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(28, 47);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(23, 12);
			this.label6.TabIndex = 13;
			this.label6.Text = "1번";
			// 
			// colPart
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colPart.DefaultCellStyle = dataGridViewCellStyle3;
			this.colPart.HeaderText = "Part";
			this.colPart.Name = "colPart";
			this.colPart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colLocation
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.colLocation.DefaultCellStyle = dataGridViewCellStyle4;
			this.colLocation.HeaderText = "Location ID";
			this.colLocation.Name = "colLocation";
			this.colLocation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colPosX
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colPosX.DefaultCellStyle = dataGridViewCellStyle5;
			this.colPosX.HeaderText = "X_Pos";
			this.colPosX.Name = "colPosX";
			this.colPosX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colPosY
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colPosY.DefaultCellStyle = dataGridViewCellStyle6;
			this.colPosY.HeaderText = "Y_Pos";
			this.colPosY.Name = "colPosY";
			this.colPosY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colRotation
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colRotation.DefaultCellStyle = dataGridViewCellStyle7;
			this.colRotation.HeaderText = "Rotation";
			this.colRotation.Name = "colRotation";
			this.colRotation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colPackage
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.Thistle;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.colPackage.DefaultCellStyle = dataGridViewCellStyle8;
			this.colPackage.HeaderText = "Package";
			this.colPackage.Name = "colPackage";
			this.colPackage.ReadOnly = true;
			this.colPackage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colPackage.Width = 150;
			// 
			// frmCreateJobFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(704, 507);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnAddPkg);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.dgvPart);
			this.MaximizeBox = false;
			this.Name = "frmCreateJobFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "작업 파일 만들기";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCreateJobFile_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.dgvPart)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView dgvPart;
		private System.Windows.Forms.Button btnMoveUp;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAddPkg;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtThickness;
		private System.Windows.Forms.TextBox txtPCBHeight;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtPCBWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtOriginY;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtOriginX;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rdbFidNoUse;
		private System.Windows.Forms.RadioButton rdbFidUse;
		private System.Windows.Forms.TextBox txtFidY2;
		private System.Windows.Forms.TextBox txtFidX2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox txtFidY1;
		private System.Windows.Forms.TextBox txtFidX1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPart;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLocation;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPosX;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPosY;
		private System.Windows.Forms.DataGridViewTextBoxColumn colRotation;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPackage;

	}
}
