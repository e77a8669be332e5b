namespace ExcelApplication
{
    partial class ExcelEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelEdit));
            this.btnOpen = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabResult = new System.Windows.Forms.TabPage();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboPart = new System.Windows.Forms.ComboBox();
            this.cboRef = new System.Windows.Forms.ComboBox();
            this.btnSplit = new System.Windows.Forms.Button();
            this.btnRowDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboXPos = new System.Windows.Forms.ComboBox();
            this.cboYPos = new System.Windows.Forms.ComboBox();
            this.cboAngle = new System.Windows.Forms.ComboBox();
            this.btnPosAdd = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.cboLocation = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cboDIP = new System.Windows.Forms.ComboBox();
            this.cboNC = new System.Windows.Forms.ComboBox();
            this.cboTB = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelSave = new System.Windows.Forms.Label();
            this.btnAutoDel = new System.Windows.Forms.Button();
            this.btnJoin = new System.Windows.Forms.Button();
            this.cboLeft = new System.Windows.Forms.ComboBox();
            this.cboRight = new System.Windows.Forms.ComboBox();
            this.btnPass = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOpen.Location = new System.Drawing.Point(12, 12);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 38);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "열기";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabResult);
            this.tabControl.Location = new System.Drawing.Point(12, 167);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(829, 473);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabResult
            // 
            this.tabResult.Controls.Add(this.dgvResult);
            this.tabResult.Location = new System.Drawing.Point(4, 22);
            this.tabResult.Name = "tabResult";
            this.tabResult.Size = new System.Drawing.Size(821, 447);
            this.tabResult.TabIndex = 0;
            this.tabResult.Text = "결과";
            this.tabResult.UseVisualStyleBackColor = true;
            // 
            // dgvResult
            // 
            this.dgvResult.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.Location = new System.Drawing.Point(-4, 3);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.RowTemplate.Height = 23;
            this.dgvResult.Size = new System.Drawing.Size(825, 441);
            this.dgvResult.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(540, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "부품명";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(613, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "위치";
            // 
            // cboPart
            // 
            this.cboPart.FormattingEnabled = true;
            this.cboPart.Location = new System.Drawing.Point(533, 30);
            this.cboPart.Name = "cboPart";
            this.cboPart.Size = new System.Drawing.Size(59, 20);
            this.cboPart.TabIndex = 5;
            // 
            // cboRef
            // 
            this.cboRef.FormattingEnabled = true;
            this.cboRef.Location = new System.Drawing.Point(599, 30);
            this.cboRef.Name = "cboRef";
            this.cboRef.Size = new System.Drawing.Size(59, 20);
            this.cboRef.TabIndex = 6;
            // 
            // btnSplit
            // 
            this.btnSplit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSplit.Location = new System.Drawing.Point(814, 21);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(75, 37);
            this.btnSplit.TabIndex = 7;
            this.btnSplit.Text = "펼치기";
            this.btnSplit.UseVisualStyleBackColor = true;
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            // 
            // btnRowDelete
            // 
            this.btnRowDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRowDelete.Location = new System.Drawing.Point(105, 12);
            this.btnRowDelete.Name = "btnRowDelete";
            this.btnRowDelete.Size = new System.Drawing.Size(82, 38);
            this.btnRowDelete.TabIndex = 8;
            this.btnRowDelete.Text = "줄 삭제";
            this.btnRowDelete.UseVisualStyleBackColor = true;
            this.btnRowDelete.Click += new System.EventHandler(this.btnRowDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Location = new System.Drawing.Point(12, 75);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 37);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "저장";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(608, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "X 좌표";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(673, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "Y 좌표";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(742, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "각도";
            // 
            // cboXPos
            // 
            this.cboXPos.FormattingEnabled = true;
            this.cboXPos.Location = new System.Drawing.Point(599, 84);
            this.cboXPos.Name = "cboXPos";
            this.cboXPos.Size = new System.Drawing.Size(59, 20);
            this.cboXPos.TabIndex = 10;
            // 
            // cboYPos
            // 
            this.cboYPos.FormattingEnabled = true;
            this.cboYPos.Location = new System.Drawing.Point(664, 84);
            this.cboYPos.Name = "cboYPos";
            this.cboYPos.Size = new System.Drawing.Size(59, 20);
            this.cboYPos.TabIndex = 10;
            // 
            // cboAngle
            // 
            this.cboAngle.FormattingEnabled = true;
            this.cboAngle.Location = new System.Drawing.Point(729, 84);
            this.cboAngle.Name = "cboAngle";
            this.cboAngle.Size = new System.Drawing.Size(59, 20);
            this.cboAngle.TabIndex = 10;
            // 
            // btnPosAdd
            // 
            this.btnPosAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPosAdd.Location = new System.Drawing.Point(814, 74);
            this.btnPosAdd.Name = "btnPosAdd";
            this.btnPosAdd.Size = new System.Drawing.Size(75, 38);
            this.btnPosAdd.TabIndex = 11;
            this.btnPosAdd.Text = "적용";
            this.btnPosAdd.UseVisualStyleBackColor = true;
            this.btnPosAdd.Click += new System.EventHandler(this.btnPosAdd_Click);
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClear.Location = new System.Drawing.Point(209, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(78, 38);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "초기화";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cboLocation
            // 
            this.cboLocation.FormattingEnabled = true;
            this.cboLocation.Location = new System.Drawing.Point(533, 84);
            this.cboLocation.Name = "cboLocation";
            this.cboLocation.Size = new System.Drawing.Size(59, 20);
            this.cboLocation.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.Location = new System.Drawing.Point(548, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "위치";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(664, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "SMD, DIP";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(597, 116);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "NC or SKIP";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label9.Location = new System.Drawing.Point(533, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 31);
            this.label9.TabIndex = 17;
            this.label9.Text = "TOP, BOTTOM";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboDIP
            // 
            this.cboDIP.FormattingEnabled = true;
            this.cboDIP.Location = new System.Drawing.Point(664, 30);
            this.cboDIP.Name = "cboDIP";
            this.cboDIP.Size = new System.Drawing.Size(59, 20);
            this.cboDIP.TabIndex = 10;
            // 
            // cboNC
            // 
            this.cboNC.FormattingEnabled = true;
            this.cboNC.Location = new System.Drawing.Point(599, 141);
            this.cboNC.Name = "cboNC";
            this.cboNC.Size = new System.Drawing.Size(59, 20);
            this.cboNC.TabIndex = 10;
            // 
            // cboTB
            // 
            this.cboTB.FormattingEnabled = true;
            this.cboTB.Location = new System.Drawing.Point(533, 141);
            this.cboTB.Name = "cboTB";
            this.cboTB.Size = new System.Drawing.Size(59, 20);
            this.cboTB.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label10.Location = new System.Drawing.Point(466, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 16);
            this.label10.TabIndex = 3;
            this.label10.Text = "BOM";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label11.Location = new System.Drawing.Point(466, 87);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 16);
            this.label11.TabIndex = 3;
            this.label11.Text = "좌표";
            // 
            // labelSave
            // 
            this.labelSave.AutoSize = true;
            this.labelSave.Font = new System.Drawing.Font("맑은 고딕", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelSave.Location = new System.Drawing.Point(334, 125);
            this.labelSave.Name = "labelSave";
            this.labelSave.Size = new System.Drawing.Size(83, 30);
            this.labelSave.TabIndex = 18;
            this.labelSave.Text = "저장 중";
            this.labelSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSave.Visible = false;
            // 
            // btnAutoDel
            // 
            this.btnAutoDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAutoDel.Location = new System.Drawing.Point(105, 74);
            this.btnAutoDel.Name = "btnAutoDel";
            this.btnAutoDel.Size = new System.Drawing.Size(82, 38);
            this.btnAutoDel.TabIndex = 19;
            this.btnAutoDel.Text = "줄 자동 삭제";
            this.btnAutoDel.UseVisualStyleBackColor = true;
            this.btnAutoDel.Click += new System.EventHandler(this.btnAutoDel_Click);
            // 
            // btnJoin
            // 
            this.btnJoin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnJoin.Location = new System.Drawing.Point(209, 75);
            this.btnJoin.Name = "btnJoin";
            this.btnJoin.Size = new System.Drawing.Size(78, 38);
            this.btnJoin.TabIndex = 20;
            this.btnJoin.Text = "합치기";
            this.btnJoin.UseVisualStyleBackColor = true;
            this.btnJoin.Click += new System.EventHandler(this.btnJoin_Click);
            // 
            // cboLeft
            // 
            this.cboLeft.FormattingEnabled = true;
            this.cboLeft.Location = new System.Drawing.Point(209, 125);
            this.cboLeft.Name = "cboLeft";
            this.cboLeft.Size = new System.Drawing.Size(36, 20);
            this.cboLeft.TabIndex = 21;
            // 
            // cboRight
            // 
            this.cboRight.FormattingEnabled = true;
            this.cboRight.Location = new System.Drawing.Point(251, 125);
            this.cboRight.Name = "cboRight";
            this.cboRight.Size = new System.Drawing.Size(36, 20);
            this.cboRight.TabIndex = 22;
            // 
            // btnPass
            // 
            this.btnPass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPass.Location = new System.Drawing.Point(309, 12);
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(78, 38);
            this.btnPass.TabIndex = 23;
            this.btnPass.Text = "넘기기";
            this.btnPass.UseVisualStyleBackColor = true;
            this.btnPass.Visible = false;
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // btnSend
            // 
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSend.Location = new System.Drawing.Point(814, 131);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(78, 38);
            this.btnSend.TabIndex = 24;
            this.btnSend.Text = "보내기";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // ExcelEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 679);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnPass);
            this.Controls.Add(this.cboRight);
            this.Controls.Add(this.cboLeft);
            this.Controls.Add(this.btnJoin);
            this.Controls.Add(this.btnAutoDel);
            this.Controls.Add(this.labelSave);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboTB);
            this.Controls.Add(this.cboLocation);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnPosAdd);
            this.Controls.Add(this.cboAngle);
            this.Controls.Add(this.cboNC);
            this.Controls.Add(this.cboDIP);
            this.Controls.Add(this.cboYPos);
            this.Controls.Add(this.cboXPos);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRowDelete);
            this.Controls.Add(this.btnSplit);
            this.Controls.Add(this.cboRef);
            this.Controls.Add(this.cboPart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnOpen);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ExcelEdit";
            this.Text = "ExcelApplication";
            this.Load += new System.EventHandler(this.ExcelEdit_Load);
            this.tabControl.ResumeLayout(false);
            this.tabResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboPart;
        private System.Windows.Forms.ComboBox cboRef;
        private System.Windows.Forms.Button btnSplit;
        private System.Windows.Forms.Button btnRowDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboXPos;
        private System.Windows.Forms.ComboBox cboYPos;
        private System.Windows.Forms.ComboBox cboAngle;
        private System.Windows.Forms.Button btnPosAdd;
        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabResult;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ComboBox cboLocation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboDIP;
        private System.Windows.Forms.ComboBox cboNC;
        private System.Windows.Forms.ComboBox cboTB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelSave;
        private System.Windows.Forms.Button btnAutoDel;
        private System.Windows.Forms.Button btnJoin;
        private System.Windows.Forms.ComboBox cboLeft;
        private System.Windows.Forms.ComboBox cboRight;
        private System.Windows.Forms.Button btnPass;
        private System.Windows.Forms.Button btnSend;
    }
}
