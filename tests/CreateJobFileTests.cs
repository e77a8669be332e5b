/*
 * Drives frmMain and its job-file form as a user would. The constructor shows the main window,
 * clicks its create-job button and takes the one frmCreateJobFile that opens, together with its
 * part grid. Private handlers are invoked by name through Priv. Modal.Run executes an action while
 * answering each dialog that comes up with the given actions, and returns the message texts the
 * assertions compare. Type and Enter set a value and then fire the handler that a user's edit
 * would fire. Results are read from the shared Global fields, which Fresh.State resets before and
 * after each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CALROZA.Tests
{
    /// <summary>frmMain's start and 작업 파일 만들기, run from frmMain as a user runs them.</summary>
    public class CreateJobFileTests : IDisposable
    {
        readonly frmMain main;
        readonly frmCreateJobFile job;
        /// <summary>
        /// The part grid: columns 0 to 5 hold part, location ID, x, y, rotation and package.
        /// </summary>
        readonly DataGridView grid;

        public CreateJobFileTests()
        {
            Fresh.State();
            main = new frmMain();
            main.Show();
            // The job form is not modal: it is found among the open forms after the click returns.
            Priv.Click(main, "btnCreateJob_Click");
            job = Application.OpenForms.OfType<frmCreateJobFile>().Single();
            grid = Priv.Get<DataGridView>(job, "dgvPart");
        }

        public void Dispose()
        {
            Fresh.State();
        }

        /// <summary>
        /// Modal.All reaches controls nested in containers, so the box is found by name wherever it
        /// sits.
        /// </summary>
        TextBox Box(string name)
        {
            return Modal.All<TextBox>(job).Single(t => t.Name == name);
        }

        /// <summary>
        /// Sets the text, then runs the Validated handler, where the range and number checks
        /// happen; the returned list holds any messages shown.
        /// </summary>
        System.Collections.Generic.List<string> Type(string name, string text, params Action<Form>[] answers)
        {
            TextBox box = Box(name);
            box.Text = text;
            return Modal.Run(() => Priv.Call(job, "txtBox_Validated", box, EventArgs.Empty), answers);
        }

        /// <summary>
        /// Makes the cell current, writes the value and raises CellEndEdit for that column and row,
        /// as finishing an edit in the grid would.
        /// </summary>
        System.Collections.Generic.List<string> Enter(int row, int col, string value)
        {
            grid.CurrentCell = grid.Rows[row].Cells[col];
            grid.Rows[row].Cells[col].Value = value;
            return Modal.Run(() => Priv.Call(job, "dgvPart_CellEndEdit", grid, new DataGridViewCellEventArgs(col, row)));
        }

        /// <summary>
        /// A 100×80 board; fiducial key presses and the panel positions asserted below depend on
        /// it.
        /// </summary>
        void Board()
        {
            Type("txtPCBWidth", "100");
            Type("txtPCBHeight", "80");
        }

        /// <summary>
        /// Adds rows until the index exists, then fills part, location ID, x, y and, unless
        /// rotation is null, rotation; a null rotation leaves that cell empty, as the OK test
        /// needs.
        /// </summary>
        void Part(int row, string part, string loc, string x, string y, string rotation)
        {
            while (grid.RowCount <= row) Priv.Click(job, "btnAdd_Click");
            Enter(row, 0, part);
            Enter(row, 1, loc);
            Enter(row, 2, x);
            Enter(row, 3, y);
            if (rotation != null) Enter(row, 4, rotation);
        }

        [Fact]
        public void Start_BoardAndMarkerAreDrawnInTheMainWindow()
        {
            Board();
            Part(0, "IC_QFP44", "U1", "5", "20", "0");

            Panel view = Priv.Get<Panel>(main, "pnlBoard");
            // The ratio fits a 120×100 area into the panel, taking the smaller of height/100 and
            // width/120.
            Assert.Equal(Math.Min(view.ClientSize.Height / 100f, view.ClientSize.Width / 120f), Global.g_Ratio);
            Bitmap bmp = Fresh.Paint(view, "pnlBoard_Paint", main);
            float r = Global.g_Ratio;
            // With a 100×80 board the asserted rectangles put Gerber (x, y) at panel (110 + x, 90
            // − y), so U1 at (5, 20) is drawn in red at panel (115, 70), scaled by the ratio.
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel((int)(115 * r), (int)(70 * r)).ToArgb());
            // A lime pixel is expected on panel column 10, which is 110 − 100 under that mapping;
            // either of two neighbouring pixel columns counts, because the scaled position is
            // truncated.
            Assert.Contains(new[] { 0, 1 }, d => bmp.GetPixel((int)(10 * r) + d, (int)(50 * r)).ToArgb() == Color.Lime.ToArgb());
        }

        [Fact]
        public void PcbSizeAndThicknessKeepTheirRanges()
        {
            Board();
            Assert.Equal(100f, Global.g_PCBXSize);
            Assert.Equal(80f, Global.g_PCBYSize);

            // Width and height must be above 0 and at most 300: 300.5 is refused and the box
            // emptied, 0 is refused, and 300 is taken.
            Assert.Equal(new[] { "PCB 크기는 0보다 작거나 300보다 클 수 없습니다." }, Type("txtPCBWidth", "300.5"));
            Assert.Equal("", Box("txtPCBWidth").Text);
            Assert.Single(Type("txtPCBHeight", "0"));
            Assert.Empty(Type("txtPCBHeight", "300"));
            Assert.Equal(100f, Global.g_PCBXSize);
            Assert.Equal(300f, Global.g_PCBYSize);

            // Thickness allows up to 2. After refusing 2.1 the value is still 1.6, the value it
            // has before any thickness is typed, and "1-2", not a number, gets the general
            // invalid-input message.
            Assert.Equal(new[] { "PCB 두께는 0보다 작거나 2보다 클 수 없습니다." }, Type("txtThickness", "2.1"));
            Assert.Equal(1.6f, Global.g_PCBThickness);
            Assert.Empty(Type("txtThickness", "2"));
            Assert.Equal(2f, Global.g_PCBThickness);
            Assert.Equal(new[] { "적절하지 못한 입력값입니다" }, Type("txtThickness", "1-2"));
        }

        [Fact]
        public void OriginShiftsComponentsAndFiducialsAndKeepsEachPackagesOutline()
        {
            Board();
            Part(0, "IC_QFP44", "U1", "5", "20", "0");
            Part(1, "U_BGA64", "U2", "-30", "40", "0");
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Answering No to the all-packages question gives a package only to the current row,
            // the BGA, so its balls exist for the shift check below.
            Modal.Run(() => Priv.Click(job, "btnAddPkg_Click"), Modal.No);
            Type("txtFidX1", "10");
            Type("txtFidY1", "5");
            // Before any origin is set, U1 at (5, 20) has a 3×3 pad box centred at panel (115,
            // 70), and fiducial (10, 5) has one centred at (120, 85).
            Assert.Equal(new RectangleF(113.5f, 68.5f, 3, 3), Global.g_ArComponent[0].PanelWholePadRectF);
            Assert.Equal(new RectangleF(118.5f, 83.5f, 3, 3), Global.g_ArFiducial[0].PanelWholePadRectF);

            CCoordinate bga = Global.g_ArComponent[1];
            PointF ball = bga.bgaData.listBallData[0][0];
            // An origin of (5, 3) adds 5 to panel x and 3 to panel y for components, fiducials and
            // BGA balls alike, so U1 moves to (120, 73).
            Type("txtOriginX", "5");
            Type("txtOriginY", "3");

            Assert.Equal(new RectangleF(118.5f, 71.5f, 3, 3), Global.g_ArComponent[0].PanelWholePadRectF);
            Assert.Equal(new PointF(120f, 73f), Global.g_ArComponent[0].PanelPt);
            Assert.Equal(new RectangleF(123.5f, 86.5f, 3, 3), Global.g_ArFiducial[0].PanelWholePadRectF);
            Assert.Equal(new PointF(ball.X + 5, ball.Y + 3), bga.bgaData.listBallData[0][0]);
            // A part added after the origin is set is shifted too, so it lands on the same box as
            // U1 at the same coordinates.
            Part(2, "R_0603", "R1", "5", "20", "0");
            Assert.Equal(Global.g_ArComponent[0].PanelWholePadRectF, Global.g_ArComponent[2].PanelWholePadRectF);
            // The BGA's outline corners 0 and 2 lie 4 units either side of its shifted panel
            // point.
            Assert.Equal(new PointF(bga.PanelPt.X - 4f, bga.PanelPt.Y - 4f), bga.PanelVertexPt[0]);
            Assert.Equal(new PointF(bga.PanelPt.X + 4f, bga.PanelPt.Y + 4f), bga.PanelVertexPt[2]);

            // The shift is applied to the original position, not added to the last one: origin x 2
            // gives 113.5 + 2 = 115.5, not 120.5.
            Type("txtOriginX", "2");
            Assert.Equal(115.5f, Global.g_ArComponent[0].PanelWholePadRectF.X);
        }

        [Fact]
        public void FiducialsNeedThePcbFirstAndTurnOff()
        {
            // Before a PCB exists, a key press in a fiducial box shows a message and is marked
            // handled, so the character is dropped.
            TextBox fid = Box("txtFidX1");
            KeyPressEventArgs key = new KeyPressEventArgs('5');
            Assert.Equal(new[] { "PCB 데이터를 먼저 입력해야 합니다." }, Modal.Run(() => Priv.Call(job, "txtBox_KeyPress", fid, key)));
            Assert.True(key.Handled);

            Board();
            key = new KeyPressEventArgs('5');
            Priv.Call(job, "txtBox_KeyPress", fid, key);
            Assert.False(key.Handled);
            // With this board, fiducial 2 at (90, 70) lands on panel (200, 20).
            Type("txtFidX2", "90");
            Type("txtFidY2", "70");
            Assert.Equal(new PointF(90, 70), Global.g_ArFiducial[1].GerberPt);
            Assert.Equal(new RectangleF(198.5f, 18.5f, 3, 3), Global.g_ArFiducial[1].PanelWholePadRectF);

            RadioButton noUse = Modal.All<RadioButton>(job).Single(b => b.Name == "rdbFidNoUse");
            RadioButton use = Modal.All<RadioButton>(job).Single(b => b.Name == "rdbFidUse");
            // Choosing no fiducials empties the list and disables and clears the boxes. Choosing
            // them again re-enables the boxes and brings back two entries, although only the
            // second was typed.
            noUse.Checked = true;
            Assert.Empty(Global.g_ArFiducial);
            Assert.False(Box("txtFidX2").Enabled);
            Assert.Equal("", Box("txtFidX2").Text);

            use.Checked = true;
            Assert.Equal(2, Global.g_ArFiducial.Count);
            Assert.True(Box("txtFidX2").Enabled);
        }

        [Fact]
        public void PartRowsAddMoveDeleteAndKeepLocationIdsUnique()
        {
            Board();
            // Rotation 90 is stored as the component's Angle.
            Part(0, "IC_QFP44", "U1", "5", "20", "90");
            Assert.Equal("U1", Global.g_ArComponent[0].LocationID);
            Assert.Equal(new PointF(5, 20), Global.g_ArComponent[0].GerberPt);
            Assert.Equal(90f, Global.g_ArComponent[0].Angle);

            // Each added row also adds a component, and the row header shows the 1-based row
            // number.
            Priv.Click(job, "btnAdd_Click");
            Assert.Equal(2, grid.RowCount);
            Assert.Equal(2, Global.g_ArComponent.Count);
            Assert.Equal("2", grid.Rows[1].HeaderCell.Value);

            // A location ID already used by another row is refused: the cell goes back to null and
            // the component's ID to empty.
            Assert.Equal(new[] { "위치 ID가 중복됩니다." }, Enter(1, 1, "U1"));
            Assert.Equal("U1", grid.Rows[0].Cells[1].Value);
            Assert.Null(grid.Rows[1].Cells[1].Value);
            Assert.Equal("", Global.g_ArComponent[1].LocationID);
            // A non-numeric coordinate is refused and its cell is emptied.
            Assert.Equal(new[] { "잘못된 입력입니다" }, Enter(1, 2, "x5"));
            Assert.Null(grid.Rows[1].Cells[2].Value);

            Priv.Click(job, "btnAdd_Click");
            Priv.Click(job, "btnAdd_Click");
            // The duplicate check covers every row, not just the one above: U1 in row 2 is
            // refused, while U9 in row 3 is taken.
            Assert.Single(Enter(2, 1, "U1"));
            Assert.Empty(Enter(3, 1, "U9"));
            Assert.Equal("U9", Global.g_ArComponent[3].LocationID);

            grid.CurrentCell = grid.Rows[0].Cells[1];
            // Moving a row carries the selection with it, in both directions.
            Priv.Click(job, "btnMoveDown_Click");
            Assert.True(grid.Rows[1].Cells[1].Selected);
            grid.CurrentCell = grid.Rows[1].Cells[1];
            Priv.Click(job, "btnMoveUp_Click");
            Assert.True(grid.Rows[0].Cells[1].Selected);

            grid.CurrentCell = grid.Rows[0].Cells[0];
            // Deleting row 0 removes its component too, so U9 moves from index 3 to 2, and the
            // headers are renumbered.
            Priv.Click(job, "btnDel_Click");
            Assert.Equal(3, grid.RowCount);
            Assert.Equal("U9", Global.g_ArComponent[2].LocationID);
            Assert.Equal("1", grid.Rows[0].HeaderCell.Value);
        }

        [Fact]
        public void PackageLookupFillsLeadBgaAndOddGeometry()
        {
            Board();
            Part(0, "IC_QFP44", "U1", "5", "20", "0");
            Part(1, "U_BGA64", "U2", "-30", "40", "0");
            Part(2, "J_CONN", "J1", "-60", "40", "0");
            Part(3, "R_0603", "R1", "-80", "10", "0");
            grid.CurrentCell = grid.Rows[3].Cells[0];
            // With No, only the current row, R1, gets its package, and row 0 stays empty; the 0603
            // part gets two leads.
            Assert.Equal(new[] { "패키지를 모두 넣으시겠습니까? (No 선택 시 하나만 넣음)" }, Modal.Run(() => Priv.Click(job, "btnAddPkg_Click"), Modal.No));
            Assert.Equal("R0603", grid.Rows[3].Cells[5].Value);
            Assert.Null(grid.Rows[0].Cells[5].Value);
            Assert.Equal(2, Global.g_ArComponent[3].leadData.listLeadData.Count);

            // With Yes every row is looked up, and J_CONN resolves to an ODD package.
            Modal.Run(() => Priv.Click(job, "btnAddPkg_Click"), Modal.Yes);
            Assert.Equal(new object[] { "QFP44", "BGA64", "CONN_ODD", "R0603" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[5].Value));

            CCoordinate qfp = Global.g_ArComponent[0], bga = Global.g_ArComponent[1], odd = Global.g_ArComponent[2];
            Assert.Equal(new[] { "LEAD", "QFP", "QFP" }, new[] { qfp.PkgType, qfp.PkgGroup, qfp.PkgSubGroup });
            Assert.Equal(44, qfp.leadData.listLeadData.Count);
            Assert.Equal(44, qfp.leadData.listFootData.Count);
            // Vertex 0 of the QFP outline lies 5 units left of its panel point, compared to 3
            // decimals.
            Assert.Equal(qfp.PanelPt.X - 5f, qfp.PanelVertexPt[0].X, 3);
            Assert.Equal(64, bga.bgaData.listBallData.Count);
            Assert.Equal(new[] { "ODD", "ODD", "Connector" }, new[] { odd.PkgType, odd.PkgGroup, odd.PkgSubGroup });
            // The ODD connector's lead counts per side are left 5, right 4, top 0 and bottom 5.
            Assert.Equal(new[] { 5, 4, 0, 5 }, new[] { odd.oddData.leftLead, odd.oddData.rightLead, odd.oddData.topLead, odd.oddData.botLead }.Select(s => s.listLeadData.Count));

            grid.CurrentCell = grid.Rows[0].Cells[0];
            // A row that already has a package gets a second message after the all-or-one
            // question.
            Assert.Equal("이미 패키지가 등록되어 있습니다.", Modal.Run(() => Priv.Click(job, "btnAddPkg_Click"), Modal.No)[1]);

            Part(4, "NOT_IN_LIBRARY", "X1", "1", "1", "0");
            grid.CurrentCell = grid.Rows[4].Cells[0];
            // A part missing from the library ends with the package-data message, and its package
            // cell reads NO_PACKAGE.
            Assert.Equal("Package Data에 이상이 있습니다. 다른 Package를 선택해주세요.", Modal.Run(() => Priv.Click(job, "btnAddPkg_Click"), Modal.No).Last());
            Assert.Equal("NO_PACKAGE", grid.Rows[4].Cells[5].Value);
        }

        [Fact]
        public void PackageEditorChangesTheRowsPackage()
        {
            Board();
            Part(0, "IC_QFP44", "U1", "5", "20", "0");
            grid.CurrentCell = grid.Rows[0].Cells[0];

            // Answering No to the editor leaves the package cell empty.
            Modal.Run(() => Priv.Click(job, "btnEdit_Click"), Modal.No);
            Assert.Null(grid.Rows[0].Cells[5].Value);

            // Fills package, group and sub-group in the editor and presses Save; the row then
            // takes that package, its type becomes BGA, and the component holds 25 balls.
            Action<Form> editor = f =>
            {
                Modal.All<TextBox>(f).Single(t => t.Name == "txtPackage").Text = "BGA49_CHK";
                Modal.All<TextBox>(f).Single(t => t.Name == "txtGroup").Text = "BGA";
                Modal.All<TextBox>(f).Single(t => t.Name == "txtSubGroup").Text = "Checker BGA";
                Modal.Press(f, "Save");
            };
            Modal.Run(() => Priv.Click(job, "btnEdit_Click"), editor);

            CCoordinate cood = Global.g_ArComponent[0];
            Assert.Equal("BGA49_CHK", grid.Rows[0].Cells[5].Value);
            Assert.Equal(new[] { "BGA49_CHK", "BGA", "Checker BGA", "BGA" }, new[] { cood.Package, cood.PkgGroup, cood.PkgSubGroup, cood.PkgType });
            Assert.Equal(25, cood.bgaData.listBallData.Count);
        }

        [Fact]
        public void OkChecksValuesRegistersPackagesAndSavesTheJobFile()
        {
            Board();
            Type("txtFidX1", "10");
            Type("txtFidY1", "5");
            // Rotation is left empty, so the first OK stops at the empty-value check.
            Part(0, "IC_QFP44", "U1", "5", "20", null);
            string path = Path.Combine(Fresh.Dir(), "job.ssc");

            Assert.Equal(new[] { "비어있는 값이 있습니다." }, Modal.Run(() => Priv.Click(job, "btnOK_Click")));
            Enter(0, 4, "90");
            // Answering No to the question after the checks writes no file. Yes then leads to the
            // save dialog, which is answered with path, and the row gets QFP44.
            Modal.Run(() => Priv.Click(job, "btnOK_Click"), Modal.No);
            Assert.False(File.Exists(path));

            Modal.Run(() => Priv.Click(job, "btnOK_Click"), Modal.Yes, Modal.File(path));
            Assert.Equal("QFP44", grid.Rows[0].Cells[5].Value);
            // The job file is tab-separated. The PCB line gives width, height and thickness, the
            // origin is 0 0, and the unset second fiducial is written as 0 0. The part line gives
            // location, part, package, package type, x, y, angle and mount type.
            Assert.Equal(new[]
            {
                "PCB\t100\t80\t1.6",
                "ORIGIN\t0\t0",
                "FIDUCIAL\t10\t5",
                "FIDUCIAL\t0\t0",
                "PART\tU1\tIC_QFP44\tQFP44\tLEAD\t5\t20\t90\tSMD",
            }, File.ReadAllLines(path));
        }

        [Fact]
        public void CancelAsksThenClosesAndClearsTheJob()
        {
            Board();
            Part(0, "IC_QFP44", "U1", "5", "20", "0");

            // No keeps the form and its data; Yes disposes the form and empties both the component
            // and fiducial lists.
            Assert.Equal(new[] { "데이터가 모두 지워집니다. 정말로 종료하시겠습니까?" }, Modal.Run(() => Priv.Click(job, "btnCancel_Click"), Modal.No));
            Assert.False(job.IsDisposed);
            Assert.Single(Global.g_ArComponent);

            Modal.Run(() => Priv.Click(job, "btnCancel_Click"), Modal.Yes);
            Assert.True(job.IsDisposed);
            Assert.Empty(Global.g_ArComponent);
            Assert.Empty(Global.g_ArFiducial);
        }
    }
}
