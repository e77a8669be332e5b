/*
 * Builds a board job interactively: the user enters PCB size and thickness, a job origin, up to
 * two fiducials and a grid of parts (part name, location ID, X, Y, rotation, package), and each
 * edit is written straight into shared Global state. Row i of dgvPart is kept paired with
 * Global.g_ArComponent[i]: RowsAdded appends one component per event and btnDel removes the row
 * and the component at the same index. Package data is looked up by part name through CDBControl
 * and loaded per type (LEAD, BGA or ODD). The form raises DrawPart after most changes so a
 * subscriber can redraw, SaveFile when the user confirms, and AddPartClose when it closes.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CALROZA
{
	public partial class frmCreateJobFile : Form
	{
		/// <summary>
		/// These three events are invoked without a null check, so each one needs a subscriber
		/// before the action that raises it.
		/// </summary>
		public delegate void DrawPartData();
		public delegate void FormAddPartClosed();		
		public delegate void SaveSSCFile();
		public event DrawPartData DrawPart = null;
		public event FormAddPartClosed AddPartClose = null;
		public event SaveSSCFile SaveFile = null;

		/// <summary>
		/// One database helper serves every part, package and package-type lookup on this form.
		/// </summary>
		CDBControl dbControl = new CDBControl();
		public bool bNewFile = false;
		/// <summary>
		/// Drawing area size used by GetRatio; while both stay 0, the computed ratio is 0.
		/// </summary>
		public float pnlWidth = 0;
		public float pnlHeight = 0;

		/// <summary>
		/// InitializeComponent must run first, because it wires dgvPart_RowsAdded and
		/// InitCreateFile's Rows.Add depends on that handler to create the first component.
		/// </summary>
		public frmCreateJobFile()
		{
			InitializeComponent();

			InitCreateFile();
		}

		#region Function zone
		private void InitCreateFile()
		{
			// Two empty fiducial slots are created at index 0 and 1; the fiducial text boxes later
			// address them by the last digit of their name minus one.
			for (int i = 0; i < 2; i++)
			{
				CCoordinate tmpCood = new CCoordinate();
				Global.g_ArFiducial.Add(tmpCood);
			}

			txtThickness.Text = "1.6";

			// 1개 각 PANEL 구성 row 추가
			dgvPart.Rows.Add();
			// RowsAdded has already numbered the headers, so this line sets the same "1" on the
			// single starting row.
			dgvPart.Rows[dgvPart.RowCount - 1].HeaderCell.Value = dgvPart.RowCount.ToString();
		}

		private bool CheckTxtValue()
		{
			// Only direct children of the form are visited, and a control matches only when its
			// runtime type name is exactly "TextBox".
			foreach (Control ctrl in this.Controls)
			{
				if (ctrl.GetType().Name.Equals("TextBox"))
				{
					// When fiducials are switched off, their four boxes may stay empty without
					// failing the check.
					if (rdbFidNoUse.Checked)
					{
						if (ctrl.Name.Equals("txtFidX1") || ctrl.Name.Equals("txtFidY1") || ctrl.Name.Equals("txtFidX2") || ctrl.Name.Equals("txtFidY2"))
							continue;
					}

					if (ctrl.Text.Equals(""))
						return false;
				}
			}

			return true;
		}

		private bool CheckDGVValue()
		{
			for (int i = 0; i < dgvPart.RowCount; i++)
			{
				// Every column except the last one (Package) must hold a value; missing packages
				// are handled separately by CheckPackage.
				for (int c = 0; c < dgvPart.ColumnCount - 1; c++)
				{
					if (dgvPart.Rows[i].Cells[c].Value == null)
						return false;
				}
			}

			return true;
		}

		private bool CheckPackage()
		{
			// The Package column is taken as the last column of the grid, so its position must
			// stay last if columns are added.
			int pkgColumnIndex = dgvPart.ColumnCount - 1;

			for (int i = 0; i < dgvPart.RowCount; i++)
			{
				if (dgvPart.Rows[i].Cells[pkgColumnIndex].Value == null)
					return false;
			}

			return true;
		}
		/// <summary>
		/// Shifts every component and fiducial after an origin change. X subtracts the diff and Y
		/// adds it, so the caller passes old minus new for X and new minus old for Y: moving either
		/// origin from 0 to 5 moves the items by +5, as the placement formulas add the origin.
		/// </summary>
		private void ResetPosition(bool bAxis, float tmpDiff)
		{
			for (int i = 0; i < Global.g_ArComponent.Count; i++)
			{
				PointF tmpPt = Global.g_ArComponent[i].PanelPt;
				RectangleF tmpRect = Global.g_ArComponent[i].PanelWholePadRectF;

				if (bAxis)
				{
					tmpPt.X -= tmpDiff;
					tmpRect.X -= tmpDiff;
				}
				else
				{
					tmpPt.Y += tmpDiff;
					tmpRect.Y += tmpDiff;
				}

				Global.g_ArComponent[i].PanelPt = tmpPt;
				Global.g_ArComponent[i].PanelWholePadRectF = tmpRect;

				// The vertices are rebuilt from the moved point, with the size of the component's
				// own package type, before the leads are shifted.
				if (Global.g_ArComponent[i].PkgType == "BGA")
					Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].bgaData.sizeX, Global.g_ArComponent[i].bgaData.sizeY);
				else if (Global.g_ArComponent[i].PkgType == "ODD")
					Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].oddData.sizeX, Global.g_ArComponent[i].oddData.sizeY);
				else
					Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].leadData.sizeX, Global.g_ArComponent[i].leadData.sizeY);

				Global.g_ArComponent[i].MoveLeadPoint(bAxis, tmpDiff);
			}

			for (int i = 0; i < Global.g_ArFiducial.Count; i++)
			{
				RectangleF tmpRect = Global.g_ArFiducial[i].PanelWholePadRectF;

				if (bAxis)
				{
					tmpRect.X -= tmpDiff;
				}
				else
				{
					tmpRect.Y += tmpDiff;
				}

				Global.g_ArFiducial[i].PanelWholePadRectF = tmpRect;
			}
		}
		private void GetRatio()
		{
			// A fixed 10-unit margin surrounds the PCB on each side. Example: a 100 x 50 board on
			// an 800 x 400 panel gives xMax 120 and yMax 70; 400/70 ≈ 5.71 is below 800/120 ≈
			// 6.67, so the ratio is 5.71 and the whole board fits both ways.
			Global.xMin = 10;
			Global.yMin = 10;
			Global.xMax = Global.g_PCBXSize + Global.xMin * 2;
			Global.yMax = Global.g_PCBYSize + Global.yMin * 2;

			if (pnlHeight / Global.yMax < pnlWidth / Global.xMax)
				Global.g_Ratio = pnlHeight / Global.yMax;
			else
				Global.g_Ratio = pnlWidth / Global.xMax;
		}

		private void GetPackageData(int index, string strPartName)
		{
			// These defaults remain in effect when the part name is not found, so the package
			// lookups then run with "NO_PACKAGE" and type "LEAD".
			string strPackage = "NO_PACKAGE";
			string strPkgType = "LEAD";

			DataTable tableData = new DataTable();

			PartData partData = new PartData();
			frmPart frmPart = new frmPart();

			tableData = dbControl.GetPartList(strPartName);

			if (tableData.Rows.Count != 0)
			{
				strPackage = tableData.Rows[0]["PkgCode"].ToString();
				strPkgType = tableData.Rows[0]["PkgType"].ToString();

				partData.partName = strPartName;
				partData.package = strPackage;
				partData.type = strPkgType;
			}

			// The call with true supplies group and subgroup, which btnEdit later passes to the
			// device editor; the call with false below returns the rows that the per-type loader
			// reads.
			tableData = dbControl.GetPackageData(true, strPackage, strPkgType);

			if (tableData.Rows.Count != 0)
			{
				Global.g_ArComponent[index].PkgGroup = tableData.Rows[0]["GROUP"].ToString();
				Global.g_ArComponent[index].PkgSubGroup = tableData.Rows[0]["SUBGROUP"].ToString();
			}

			tableData = dbControl.GetPackageData(false, strPackage, strPkgType);

			// The grid cell and the component's Part, Package and PkgType are set before the
			// loaders run, so they keep these values even if loading throws below.
			dgvPart.Rows[index].Cells[dgvPart.ColumnCount - 1].Value = strPackage;

			Global.g_ArComponent[index].Part = strPartName;
			Global.g_ArComponent[index].Package = strPackage;
			Global.g_ArComponent[index].PkgType = strPkgType;

			try
			{
				// Each branch follows the same order: clear old data, fill it from the table,
				// compute it around the component's current PanelPt, then rebuild the vertices
				// from that type's sizeX and sizeY.
				if (strPkgType.Equals("LEAD"))
				{
					Global.g_ArComponent[index].leadData.Clear();
					frmPart.SetLeadData(index, tableData);
					Global.g_ArComponent[index].leadData.GetLeadData(Global.g_ArComponent[index].PanelPt);
					Global.g_ArComponent[index].SetVertexPoint(Global.g_ArComponent[index].leadData.sizeX, Global.g_ArComponent[index].leadData.sizeY);
				}
				else if (strPkgType.Equals("BGA"))
				{
					Global.g_ArComponent[index].bgaData.Clear();
					frmPart.SetBGAData(index, tableData);
					Global.g_ArComponent[index].bgaData.GetBGAData(Global.g_ArComponent[index].PanelPt);
					Global.g_ArComponent[index].SetVertexPoint(Global.g_ArComponent[index].bgaData.sizeX, Global.g_ArComponent[index].bgaData.sizeY);
				}
				else if (strPkgType.Equals("ODD"))
				{
					Global.g_ArComponent[index].oddData.Clear();
					frmPart.SetODDData(index, tableData);
					Global.g_ArComponent[index].oddData.GetODDData(Global.g_ArComponent[index].PanelPt);
					Global.g_ArComponent[index].SetVertexPoint(Global.g_ArComponent[index].oddData.sizeX, Global.g_ArComponent[index].oddData.sizeY);
				}
				else
				{
					MessageBox.Show("Package Type 확인필요");
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Package Data에 이상이 있습니다. 다른 Package를 선택해주세요.");				
			}
		}
		#endregion

		#region Event 처리 구간
		private void frmCreateJobFile_FormClosed(object sender, FormClosedEventArgs e)
		{
			AddPartClose();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Saving requires both checks to pass; a missing package is not an error by itself,
			// because the user may have it registered automatically.
			if (CheckTxtValue() && CheckDGVValue())
			{
				if (CheckPackage() == false)
				{
					if (MessageBox.Show("패키지가 등록되지 않은 파트가 있습니다. 자동으로 등록하시겠습니까?", "패키지 등록", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Every row with a part name is looked up again here; rows without a name
						// are skipped.
						for (int i = 0; i < dgvPart.RowCount; i++)
						{
							if (dgvPart.Rows[i].Cells[0].Value != null)
							{
								GetPackageData(i, dgvPart.Rows[i].Cells[0].Value.ToString());
							}
						}
					}
					else
					{
						return;
					}
				}

				// The form stays open after raising SaveFile; closing is left to the subscriber or
				// the user.
				SaveFile();
				return;
			}

			MessageBox.Show("비어있는 값이 있습니다.");
		}

		private void dgvPart_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// One component is appended per event, regardless of e.RowCount, which matches the
			// single-row Rows.Add calls on this form.
			CCoordinate tmpCood = new CCoordinate();
			Global.g_ArComponent.Add(tmpCood);

			// Headers are renumbered from 1 so that the displayed number matches the row index
			// plus one.
			for (int i = 0; i < dgvPart.RowCount; i++)
			{
				dgvPart.Rows[i].HeaderCell.Value = (i + 1).ToString();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("데이터가 모두 지워집니다. 정말로 종료하시겠습니까?", "종료", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				this.Close();
			}
		}

		private void dgvPart_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Row and column come from CurrentCell rather than from e, which assumes the edited
			// cell is still current when editing ends.
			int row = dgvPart.CurrentCell.RowIndex;
			int col = dgvPart.CurrentCell.ColumnIndex;

			// A cleared cell changes nothing: the component keeps its previous values and no
			// redraw happens.
			if (dgvPart.Rows[row].Cells[col].Value == null)
				return;

			// An edited part name is not stored in the component here; it is only read later when
			// packages are looked up, and the branch still ends in a redraw.
			if (col == 0)
			{
				
			}
			else if (col == 1)
			{
				// Every location ID is compared with every other one. A duplicate clears the edited
				// row, and the method then returns without storing the ID or redrawing.
				for (int i = 0; i < dgvPart.RowCount; i++)
				{
					if (dgvPart.Rows[i].Cells[col].Value == null)
						continue;

					string txtValue = dgvPart.Rows[i].Cells[col].Value.ToString();

					for (int j = 0; j < dgvPart.RowCount; j++)
					{
						if (i == j)
							continue;

						if (dgvPart.Rows[j].Cells[col].Value == null)
							continue;

						// The comparison is exact and case-sensitive, so "R1" and "r1" count as
						// different IDs.
						if (txtValue.Equals(dgvPart.Rows[j].Cells[col].Value.ToString()))
						{
							MessageBox.Show("위치 ID가 중복됩니다.");
							dgvPart.Rows[row].Cells[col].Value = null;
							return;
						}
					}
				}

				Global.g_ArComponent[row].LocationID = dgvPart.Rows[row].Cells[col].Value.ToString();
			}
			else if (col == 2 || col == 3)
			{
				float txtValue;
				PointF gerberPt = new PointF();
				PointF panelPt = new PointF();
				RectangleF RectPt = new RectangleF();

				// A value that does not parse is cleared and left out of the component, so an
				// earlier good value remains in GerberPt.
				if (float.TryParse(dgvPart.Rows[row].Cells[col].Value.ToString(), out txtValue) == false)
				{
					dgvPart.Rows[row].Cells[col].Value = null;
					MessageBox.Show("잘못된 입력입니다");
					return;
				}

				gerberPt = Global.g_ArComponent[row].GerberPt;
				panelPt = Global.g_ArComponent[row].PanelPt;

				if (col == 2)
					gerberPt.X = txtValue;
				else
					gerberPt.Y = txtValue;

				// The gerber X is added past the PCB's right edge, and the gerber Y is subtracted
				// from the bottom edge, so Y is flipped. Example with margin 10, a 100 x 50 PCB,
				// origin 0 and gerber (-20, 20): panel point (90, 40).
				panelPt.X = Global.xMin + gerberPt.X + Global.g_PCBXSize + Global.g_JobOriginX;
				panelPt.Y = Global.yMin + Global.g_PCBYSize - gerberPt.Y + Global.g_JobOriginY;

				// The pad rectangle is a 3 x 3 square centred on the panel point: with the point
				// (90, 40) it starts at (88.5, 38.5).
				RectPt.X = Global.xMin + gerberPt.X - 1.5f + Global.g_PCBXSize + Global.g_JobOriginX;
				RectPt.Y = Global.yMin + Global.g_PCBYSize - gerberPt.Y - 1.5f + Global.g_JobOriginY;
				RectPt.Width = 3;
				RectPt.Height = 3;

				Global.g_ArComponent[row].PanelWholePadRectF = RectPt;
				Global.g_ArComponent[row].GerberPt = gerberPt;
				Global.g_ArComponent[row].PanelPoint(RectPt);
			}
			else if (col == 4)
			{
				float txtValue;

				if (float.TryParse(dgvPart.Rows[row].Cells[col].Value.ToString(), out txtValue) == false)
				{
					dgvPart.Rows[row].Cells[col].Value = null;
					MessageBox.Show("잘못된 입력입니다");
					return;
				}

				Global.g_ArComponent[row].Angle = txtValue;
			}

			DrawPart();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			dgvPart.Rows.Add();
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			int row = dgvPart.CurrentCell.RowIndex;

			// The grid row and the component are removed at the same index, which keeps row i
			// paired with g_ArComponent[i].
			dgvPart.Rows.RemoveAt(row);
			Global.g_ArComponent.RemoveAt(row);

			for (int i = 0; i < dgvPart.RowCount; i++)
			{
				dgvPart.Rows[i].HeaderCell.Value = (i + 1).ToString();
			}

			DrawPart();
		}

		private void dgvPart_KeyPress(object sender, KeyPressEventArgs e)
		{
			int row = dgvPart.CurrentCell.RowIndex;

			// Pressing Down on the last row appends a new row, which through RowsAdded also
			// appends a component.
			if (row == dgvPart.RowCount - 1 && e.KeyChar == Convert.ToChar(Keys.Down))
			{
				dgvPart.Rows.Add();
			}
		}

		private void btnAddPkg_Click(object sender, EventArgs e)
		{
			DialogResult dresult = MessageBox.Show("패키지를 모두 넣으시겠습니까? (No 선택 시 하나만 넣음)", "패키지 넣기", MessageBoxButtons.YesNoCancel);

			// Yes fills only rows that have a part name but no package yet, No fills only the
			// current row, and Cancel does nothing.
			if (dresult == DialogResult.Yes)
			{
				for (int i = 0; i < dgvPart.RowCount; i++)
				{
					if (dgvPart.Rows[i].Cells[0].Value != null && dgvPart.Rows[i].Cells[dgvPart.ColumnCount - 1].Value == null)
					{
						GetPackageData(i, dgvPart.Rows[i].Cells[0].Value.ToString());
					}
				}

				DrawPart();
			}
			else if (dresult == DialogResult.No)
			{
				int row = dgvPart.CurrentCell.RowIndex;

				if (dgvPart.Rows[row].Cells[0].Value == null)
				{
					MessageBox.Show("파트 이름이 없습니다.");
					return;
				}

				if (dgvPart.Rows[row].Cells[dgvPart.ColumnCount - 1].Value != null)
				{
					MessageBox.Show("이미 패키지가 등록되어 있습니다.");
					return;
				}


				GetPackageData(row, dgvPart.Rows[row].Cells[0].Value.ToString());
				DrawPart();
			}		
		}

		private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			TextBox txtBox = (TextBox)sender;

			// Fiducial coordinates are refused until both PCB width and height have text, because
			// their panel position is computed from the PCB size.
			if (txtBox.Name.Equals("txtFidX1") || txtBox.Name.Equals("txtFidY1") || txtBox.Name.Equals("txtFidX2") || txtBox.Name.Equals("txtFidY2"))
			{
				if (txtPCBWidth.Text.Equals("") || txtPCBHeight.Text.Equals(""))
				{
					txtBox.Clear();
					txtBox.Focus();

					MessageBox.Show("PCB 데이터를 먼저 입력해야 합니다.");
					e.Handled = true;
					return;
				}
			}

			// Typed characters are limited to digits, backspace, '.' and '-'; text that passes
			// this filter can still fail to parse, and txtBox_Validated checks that.
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back) && e.KeyChar != '.' && e.KeyChar != '-') e.Handled = true;
		}

		private void txtBox_Validated(object sender, EventArgs e)
		{
			float txtValue;

			TextBox txtBox = (TextBox)sender;

			// An empty box is accepted silently, leaving the Global value it feeds unchanged.
			if (txtBox.Text.Equals(""))
				return;

			if (float.TryParse(txtBox.Text, out txtValue) == false)
			{
				txtBox.Clear();
				txtBox.Focus();
				MessageBox.Show("적절하지 못한 입력값입니다");
				return;
			}

			if (txtBox.Name.Equals("txtPCBWidth"))
			{
				// An unchanged value returns before the ratio is recomputed and before DrawPart.
				if (Global.g_PCBXSize == txtValue)
					return;

				// Width and height are accepted only within (0, 300]: 300 passes and 0 is
				// rejected.
				if (txtValue > 300 || txtValue <= 0)
				{
					txtBox.Clear();
					txtBox.Focus();
					MessageBox.Show("PCB 크기는 0보다 작거나 300보다 클 수 없습니다.");
					return;
				}

				Global.g_PCBXSize = txtValue;
				GetRatio();
			}
			else if (txtBox.Name.Equals("txtPCBHeight"))
			{
				if (Global.g_PCBYSize == txtValue)
					return;

				if (txtValue > 300 || txtValue <= 0)
				{
					txtBox.Clear();
					txtBox.Focus();
					MessageBox.Show("PCB 크기는 0보다 작거나 300보다 클 수 없습니다.");
					return;
				}

				Global.g_PCBYSize = txtValue;
				GetRatio();
			}
			else if (txtBox.Name.Equals("txtThickness"))
			{
				// Thickness is accepted only within (0, 2]; it has no unchanged-value shortcut, so
				// every valid entry is stored again and triggers a redraw.
				if (txtValue > 2 || txtValue <= 0)
				{
					txtBox.Clear();
					txtBox.Focus();
					MessageBox.Show("PCB 두께는 0보다 작거나 2보다 클 수 없습니다.");
					return;
				}

				Global.g_PCBThickness = txtValue;
			}
			else if (txtBox.Name.Equals("txtOriginX"))
			{
				if (Global.g_JobOriginX == txtValue)
					return;

				// The diff is old minus new here, and the reverse for Y below, matching the sign
				// rules in ResetPosition.
				float diff = Global.g_JobOriginX - txtValue;
				Global.g_JobOriginX = txtValue;
				ResetPosition(true, diff);
			}
			else if (txtBox.Name.Equals("txtOriginY"))
			{
				if (Global.g_JobOriginY == txtValue)
					return;

				float diff = txtValue - Global.g_JobOriginY;
				Global.g_JobOriginY = txtValue;
				ResetPosition(false, diff);
			}
			else if (txtBox.Name.Equals("txtFidX1") || txtBox.Name.Equals("txtFidY1") ||
				txtBox.Name.Equals("txtFidX2") || txtBox.Name.Equals("txtFidY2"))
			{
				int index;
				PointF gerberPt = new PointF();
				RectangleF panelRect = new RectangleF();

				// The fiducial number comes from the last character of the box name: "txtFidY2"
				// gives 2, which addresses g_ArFiducial[1].
				index = Convert.ToInt32(txtBox.Name.Substring(txtBox.Name.Length - 1));

				gerberPt = Global.g_ArFiducial[index - 1].GerberPt;

				// 1번 Fiducial 일 경우
				if (index == 1)
				{
					if (txtBox.Name.Equals("txtFidX1"))
					{
						if (gerberPt.X == txtValue)
							return;

						gerberPt.X = txtValue;
					}
					else
					{
						if (gerberPt.Y == txtValue)
							return;

						gerberPt.Y = txtValue;
					}
				}
				// 2번 Fiducial 일 경우
				else if (index == 2)
				{
					if (txtBox.Name.Equals("txtFidX2"))
					{
						if (gerberPt.X == txtValue)
							return;

						gerberPt.X = txtValue;
					}
					else
					{
						if (gerberPt.Y == txtValue)
							return;

						gerberPt.Y = txtValue;
					}
				}

				// Fiducials use the same placement formula and 3 x 3 pad as components in
				// dgvPart_CellEndEdit, so both stay aligned when the origin changes.
				panelRect.X = Global.xMin + gerberPt.X - 1.5f + Global.g_PCBXSize + Global.g_JobOriginX;
				panelRect.Y = Global.yMin + Global.g_PCBYSize - gerberPt.Y - 1.5f + Global.g_JobOriginY;
				panelRect.Width = 3;
				panelRect.Height = 3;

				Global.g_ArFiducial[index - 1].PanelWholePadRectF = panelRect;
				Global.g_ArFiducial[index - 1].GerberPt = gerberPt;
			}
			
			DrawPart();
		}

		private void rdbFidUse_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons share this handler, and it branches on which button raised the
			// event.
			if (sender == rdbFidUse)
			{
				txtFidX1.Enabled = true;
				txtFidX2.Enabled = true;
				txtFidY1.Enabled = true;
				txtFidY2.Enabled = true;

				// Two fiducial slots are recreated only when the list is empty, so slots that
				// already exist keep their coordinates.
				if (Global.g_ArFiducial.Count == 0)
				{
					for (int i = 0; i < 2; i++)
					{
						CCoordinate tmpCood = new CCoordinate();
						Global.g_ArFiducial.Add(tmpCood);
					}
				}
			}
			else if (sender == rdbFidNoUse)
			{
				txtFidX1.Enabled = false;
				txtFidY1.Enabled = false;
				txtFidX2.Enabled = false;
				txtFidY2.Enabled = false;
				txtFidX1.Text = "";
				txtFidY1.Text = "";
				txtFidX2.Text = "";
				txtFidY2.Text = "";

				// Turning fiducials off empties the list, so nothing indexes into it until the
				// "use" branch recreates the two slots.
				Global.g_ArFiducial.Clear();
				DrawPart();
			}
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			int rowIndex = dgvPart.CurrentCell.RowIndex;
			int colIndex = dgvPart.CurrentCell.ColumnIndex;

			if (rowIndex == 0)
				return;

			// The cell in the same column one row up is selected; on the first row nothing
			// happens.
			dgvPart.Rows[rowIndex - 1].Cells[colIndex].Selected = true;
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			int rowIndex = dgvPart.CurrentCell.RowIndex;
			int colIndex = dgvPart.CurrentCell.ColumnIndex;

			// On the last row there is nothing below, so the button does nothing.
			if (rowIndex == dgvPart.RowCount - 1)
				return;

			dgvPart.Rows[rowIndex + 1].Cells[colIndex].Selected = true;
		}

		private void dgvPart_KeyDown(object sender, KeyEventArgs e)
		{
			int rowIndex = dgvPart.CurrentCell.RowIndex;
			int colIndex = dgvPart.CurrentCell.ColumnIndex;

			// 현재 셀이 마지막 행에 존재할 경우
			if (rowIndex == dgvPart.RowCount - 1)
			{
				// 방향키 아래 이거나 엔터키일 경우
				if (e.KeyData == Keys.Down || e.KeyData == Keys.Enter)
				{
					dgvPart.Rows.Add();

					// 엔터 키고 현재 셀이 PACKAGE 열 바로 앞인 경우
					if (colIndex == dgvPart.ColumnCount - 2 && e.KeyData == Keys.Enter)
						dgvPart.Rows[rowIndex + 1].Cells[0].Selected = true;
				}
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			int intRow = dgvPart.CurrentCell.RowIndex;

			if (dgvPart.Rows[intRow].Cells[0].Value == null)
			{
				MessageBox.Show("파트 이름이 없습니다.");
				return;
			}

			DeviceDll.CDevice clsDevice = new DeviceDll.CDevice();
			// The device editor opens with the component's subgroup and package, and the component
			// changes only when the editor returns true and hands back values.
			if (clsDevice.OpenEditDevice(Global.g_ArComponent[intRow].PkgSubGroup, Global.g_ArComponent[intRow].Package) == true)
			{
				string strNewPackage = "";
				string strPackageGroup = "";
				string strPackageSubGroup = "";
				string strPackageType = "";

				ArrayList arReturnValue = new ArrayList();
				DataTable tableData = new DataTable();
				frmPart frmPart = new frmPart();
				arReturnValue = clsDevice.ReturnValue();

				if (arReturnValue.Count != 0)
				{
					//저장된 값이 있다면 작업

					strNewPackage = arReturnValue[0].ToString();
					strPackageGroup = arReturnValue[1].ToString();
					strPackageSubGroup = arReturnValue[2].ToString();

					tableData = dbControl.GetPackageType(strPackageGroup, strPackageSubGroup);

					// The first row of the type lookup supplies the package type that selects the
					// loader below.
					strPackageType = tableData.Rows[0]["TYPE"].ToString();

					dgvPart.Rows[intRow].Cells[dgvPart.ColumnCount - 1].Value = strNewPackage;

					Global.g_ArComponent[intRow].Package = strNewPackage;
					Global.g_ArComponent[intRow].PkgGroup = strPackageGroup;
					Global.g_ArComponent[intRow].PkgSubGroup = strPackageSubGroup;
					Global.g_ArComponent[intRow].PkgType = strPackageType;

					tableData = dbControl.GetPackageData(false, strNewPackage, strPackageType);

					try
					{
						// The loaders follow the same sequence as in GetPackageData; an unknown
						// type returns before the redraw, with the new package names already
						// stored.
						if (strPackageType.Equals("LEAD"))
						{
							Global.g_ArComponent[intRow].leadData.Clear();
							frmPart.SetLeadData(intRow, tableData);
							Global.g_ArComponent[intRow].leadData.GetLeadData(Global.g_ArComponent[intRow].PanelPt);
							Global.g_ArComponent[intRow].SetVertexPoint(Global.g_ArComponent[intRow].leadData.sizeX, Global.g_ArComponent[intRow].leadData.sizeY);
						}
						else if (strPackageType.Equals("BGA"))
						{
							Global.g_ArComponent[intRow].bgaData.Clear();
							frmPart.SetBGAData(intRow, tableData);
							Global.g_ArComponent[intRow].bgaData.GetBGAData(Global.g_ArComponent[intRow].PanelPt);
							Global.g_ArComponent[intRow].SetVertexPoint(Global.g_ArComponent[intRow].bgaData.sizeX, Global.g_ArComponent[intRow].bgaData.sizeY);
						}
						else if (strPackageType.Equals("ODD"))
						{
							Global.g_ArComponent[intRow].oddData.Clear();
							frmPart.SetODDData(intRow, tableData);
							Global.g_ArComponent[intRow].oddData.GetODDData(Global.g_ArComponent[intRow].PanelPt);
							Global.g_ArComponent[intRow].SetVertexPoint(Global.g_ArComponent[intRow].oddData.sizeX, Global.g_ArComponent[intRow].oddData.sizeY);
						}
						else
						{
							MessageBox.Show("Package Type 확인필요");
							return;
						}

						DrawPart();
					}
					catch (Exception)
					{
						MessageBox.Show("Package Data에 이상이 있습니다. 다른 Package를 선택해주세요.");
					}
				}
			}
		}		
		#endregion
	}
}
