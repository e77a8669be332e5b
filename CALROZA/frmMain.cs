/*
 * Hosts the main window, which starts the job-file, part and Excel editors and repaints the board
 * panel from the shared Global lists. The editors talk back only through events: a repaint
 * request, a save request, a reset, a part registration and Excel rows. Those events change Global
 * data or just invalidate pnlBoard, and pnlBoard_Paint then redraws everything from Global scaled
 * by Global.g_Ratio. A job file is written from the same Global data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALROZA
{
	/// <summary>
	/// The main window: opens the three editors and draws the board, its fiducials and the placed
	/// packages from Global, scaled by Global.g_Ratio.
	/// </summary>
	public partial class frmMain : Form
	{
		public frmMain()
		{
			InitializeComponent();
		}

		#region Function zone
		/// <summary>
		/// Turns package points about the component's panel point, then scales them to the view.
		/// </summary>
		private void DrawLeads(Graphics g, Pen pen, CCoordinate cood, List<PointF[]> listPoint)
		{
			foreach (PointF[] points in listPoint)
			{
				g.DrawPolygon(pen, cood.RatioPoint(cood.RotatePoint(points)));
			}
		}

		/// <summary>
		/// Tab-separated job file: PCB, ORIGIN, one FIDUCIAL per fiducial and one PART per
		/// component.
		/// </summary>
		private void WriteJobFile(string fileName)
		{
			// The StreamWriter overwrites an existing file. string.Join turns each value into text
			// with ToString, so the number format follows the current culture.
			using (StreamWriter sw = new StreamWriter(fileName))
			{
				sw.WriteLine(string.Join("\t", "PCB", Global.g_PCBXSize, Global.g_PCBYSize, Global.g_PCBThickness));
				sw.WriteLine(string.Join("\t", "ORIGIN", Global.g_JobOriginX, Global.g_JobOriginY));

				foreach (CCoordinate fid in Global.g_ArFiducial)
				{
					sw.WriteLine(string.Join("\t", "FIDUCIAL", fid.GerberPt.X, fid.GerberPt.Y));
				}
				foreach (CCoordinate cood in Global.g_ArComponent)
				{
					// PART fields run in this order: location, part, package, package type, X, Y,
					// angle and mount type.
					sw.WriteLine(string.Join("\t", "PART", cood.LocationID, cood.Part, cood.Package, cood.PkgType,
						cood.GerberPt.X, cood.GerberPt.Y, cood.Angle, cood.MountType));
				}
			}
		}
		#endregion

		#region Event 처리 구간
		private void btnCreateJob_Click(object sender, EventArgs e)
		{
			frmCreateJobFile frm = new frmCreateJobFile();
			frm.pnlWidth = pnlBoard.ClientSize.Width;
			frm.pnlHeight = pnlBoard.ClientSize.Height;
			// The child form gets pnlBoard.Invalidate as its repaint callback, so it can ask for a
			// redraw without holding a reference to the panel.
			frm.DrawPart += new frmCreateJobFile.DrawPartData(pnlBoard.Invalidate);
			frm.SaveFile += new frmCreateJobFile.SaveSSCFile(frmCreateJobFile_SaveFile);
			frm.AddPartClose += new frmCreateJobFile.FormAddPartClosed(frmCreateJobFile_AddPartClose);
			// Show is modeless, so this form stays usable, and the board only learns of changes
			// through the three events.
			frm.Show();
		}

		private void frmCreateJobFile_SaveFile()
		{
			SaveFileDialog SFD = new SaveFileDialog();
			SFD.Filter = "SSC File|*.ssc";
			// If the dialog is cancelled, nothing is written.
			if (SFD.ShowDialog() == DialogResult.OK)
			{
				WriteJobFile(SFD.FileName);
			}
		}

		private void frmCreateJobFile_AddPartClose()
		{
			// Emptying both lists before the repaint leaves only the PCB outline on the board.
			Global.g_ArComponent.Clear();
			Global.g_ArFiducial.Clear();
			pnlBoard.Invalidate();
		}

		private void btnPart_Click(object sender, EventArgs e)
		{
			frmPart frm = new frmPart();
			frm.RegisterPart += new frmPart.RegisterPartEventHandler(frmPart_RegisterPart);
			// ShowDialog blocks until frmPart closes, so this Invalidate runs once after editing;
			// RegisterPart covers repaints while the dialog is open.
			frm.ShowDialog();
			pnlBoard.Invalidate();
		}

		private void frmPart_RegisterPart(int index, string partName, string mountType)
		{
			pnlBoard.Invalidate();
		}

		private void btnExcel_Click(object sender, EventArgs e)
		{
			ExcelApplication.ExcelEdit frm = new ExcelApplication.ExcelEdit();
			frm.DataSend += new ExcelApplication.ExcelEdit.SendEventHandler(ExcelEdit_DataSend);
			frm.Show();
		}

		private void ExcelEdit_DataSend(string part, string locID, string smtType)
		{
			// Every component with a matching LocationID is updated, duplicates included; with no
			// match, nothing changes but the board is still repainted.
			foreach (CCoordinate cood in Global.g_ArComponent)
			{
				if (cood.LocationID.Equals(locID))
				{
					cood.Part = part;
					cood.MountType = smtType;
					cood.BoolExcel = true;
				}
			}

			pnlBoard.Invalidate();
		}

		private void pnlBoard_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			float ratio = Global.g_Ratio;

			// Each value is multiplied by the ratio; with ratio 2 and xMin 10, the outline starts
			// at x = 20.
			g.DrawRectangle(Pens.Lime, Global.xMin * ratio, Global.yMin * ratio, Global.g_PCBXSize * ratio, Global.g_PCBYSize * ratio);

			foreach (CCoordinate fid in Global.g_ArFiducial)
			{
				RectangleF rect = fid.PanelWholePadRectF;
				g.FillEllipse(Brushes.Yellow, rect.X * ratio, rect.Y * ratio, rect.Width * ratio, rect.Height * ratio);
			}

			foreach (CCoordinate cood in Global.g_ArComponent)
			{
				RectangleF rect = cood.PanelWholePadRectF;
				g.FillRectangle(Brushes.Red, rect.X * ratio, rect.Y * ratio, rect.Width * ratio, rect.Height * ratio);
				// The location label is drawn at the scaled bottom-right corner of the pad
				// rectangle.
				g.DrawString(cood.LocationID, Font, Brushes.White, rect.Right * ratio, rect.Bottom * ratio);

				if (cood.PanelVertexPt != null)
				{
					g.DrawPolygon(Pens.Cyan, cood.RatioPoint(cood.RotatePoint(cood.PanelVertexPt)));
				}

				// The package-type check is exact and case-sensitive, so any other type draws only
				// the pad and outline.
				if (cood.PkgType.Equals("LEAD"))
				{
					DrawLeads(g, Pens.Gold, cood, cood.leadData.listLeadData);
					DrawLeads(g, Pens.Orange, cood, cood.leadData.listFootData);
				}
				else if (cood.PkgType.Equals("BGA"))
				{
					// The diameter is scaled here, while ball centres go through RatioPoint, and
					// the transformed point becomes the ellipse's top-left corner.
					float diameter = cood.bgaData.diameter * ratio;
					foreach (PointF[] ball in cood.bgaData.listBallData)
					{
						// A missing ball of the ball map is left at (0,0).
						if (ball[0].IsEmpty)
							continue;

						PointF pt = cood.RatioPoint(cood.RotatePoint(ball))[0];
						g.DrawEllipse(Pens.Gold, pt.X, pt.Y, diameter, diameter);
					}
				}
				else if (cood.PkgType.Equals("ODD"))
				{
					// All four sides use the same colours as LEAD packages: leads in gold, feet in
					// orange.
					foreach (ODDData.ODDLeadData side in new[] { cood.oddData.leftLead, cood.oddData.rightLead, cood.oddData.topLead, cood.oddData.botLead })
					{
						DrawLeads(g, Pens.Gold, cood, side.listLeadData);
						DrawLeads(g, Pens.Orange, cood, side.listFootData);
					}
				}
			}
		}
		#endregion
	}
}
