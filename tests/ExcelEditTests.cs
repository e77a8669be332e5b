/*
 * Drives the ExcelEdit form on .xls workbooks written here with NPOI's HSSF classes, opening each
 * through btnOpen with the file dialog answered by Modal.File. Combo boxes are set by index, where
 * 0 is the blank " " item and n is column Fn of the shown sheet. The tabs are the result first,
 * then the sheets in reverse order, so with BOM and POS, index 1 is POS and index 2 is BOM. Split
 * expands the BOM into dgvResult, AddPositions appends POS columns to it, and mColNum counts its
 * columns. Splitted prepares a form whose result already holds the split BOM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelApplication;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CALROZA.Tests
{
    /// <summary>엑셀 편집 on workbooks made here, through the form's buttons.</summary>
    public class ExcelEditTests : IDisposable
    {
        /// <summary>
        /// Each BOM row is part, comma-separated references and mount type; R1 and R2 share one
        /// row.
        /// </summary>
        static readonly string[][] Bom = { new[] { "10K", "R1, R2", "SMD" }, new[] { "IC_QFP44", "U1", "DIP" } };
        /// <summary>
        /// Each POS row is location, x, y and angle; R9 has no BOM entry, and R2 comes after U1 in
        /// sheet order.
        /// </summary>
        static readonly string[][] Pos = { new[] { "R1", "10.5", "20", "90" }, new[] { "U1", "30", "40", "0" }, new[] { "R9", "1", "2", "180" }, new[] { "R2", "5", "6", "270" } };

        public ExcelEditTests()
        {
            Fresh.State();
        }

        public void Dispose()
        {
            Fresh.State();
        }

        /// <summary>An .xls with one sheet per entry; a null row is left out, so the sheet has a gap.</summary>
        static string Book(params KeyValuePair<string, string[][]>[] sheets)
        {
            string path = Path.Combine(Fresh.Dir(), "book.xls");
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (var sheet in sheets)
            {
                ISheet s = book.CreateSheet(sheet.Key);
                for (int r = 0; r < sheet.Value.Length; r++)
                {
                    if (sheet.Value[r] == null) continue;
                    IRow row = s.CreateRow(r);
                    // Every cell is written as a string, so values such as 10.5 read back as the
                    // same text.
                    for (int c = 0; c < sheet.Value[r].Length; c++) row.CreateCell(c).SetCellValue(sheet.Value[r][c]);
                }
            }
            using (FileStream fs = File.Create(path)) book.Write(fs);
            return path;
        }

        static KeyValuePair<string, string[][]> Sheet(string name, string[][] rows)
        {
            return new KeyValuePair<string, string[][]>(name, rows);
        }

        /// <summary>
        /// Shows the form and answers its open dialog with the path; shown receives any messages
        /// the open produced.
        /// </summary>
        static ExcelEdit Open(string path, out List<string> shown)
        {
            ExcelEdit edit = new ExcelEdit();
            edit.Show();
            shown = Modal.Run(() => Priv.Click(edit, "btnOpen_Click"), Modal.File(path));
            return edit;
        }

        static ExcelEdit Open(string path)
        {
            return Open(path, out _);
        }

        static ComboBox Combo(ExcelEdit edit, string name)
        {
            return Priv.Get<ComboBox>(edit, name);
        }

        static DataGridView Result(ExcelEdit edit)
        {
            return Priv.Get<DataGridView>(edit, "dgvResult");
        }

        static DataGridView SheetGrid(ExcelEdit edit)
        {
            return Priv.Get<DataGridView>(edit, "mSelectedDgv");
        }

        /// <summary>
        /// Skips the grid's new-row placeholder and turns null cells into null rather than empty
        /// strings, so a missing value and "" stay distinct.
        /// </summary>
        static List<string[]> Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value == null ? null : c.Value.ToString()).ToArray()).ToList();
        }

        /// <summary>
        /// Answers the rename dialog: ticks the row whose old name is from, sets its new name and
        /// presses 확인, while the other rows stay unticked and keep their names.
        /// </summary>
        static Action<Form> Rename(string from, string to)
        {
            return f =>
            {
                DataGridView grid = Modal.All<DataGridView>(f).Single();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["bfName"].Value == from);
                row.Cells["bCheck"].Value = true;
                row.Cells["afName"].Value = to;
                Modal.Press(f, "확인");
            };
        }

        /// <summary>
        /// Tab 2 is the BOM sheet when BOM is the first of two sheets; the part, reference and
        /// mount combos are chosen by column index, and 0 leaves one blank.
        /// </summary>
        static List<string> Split(ExcelEdit edit, int part, int reference, int dip, params Action<Form>[] answers)
        {
            edit.tabControl.SelectedIndex = 2;
            Combo(edit, "cboPart").SelectedIndex = part;
            Combo(edit, "cboRef").SelectedIndex = reference;
            Combo(edit, "cboDIP").SelectedIndex = dip;
            return Modal.Run(() => Priv.Click(edit, "btnSplit_Click"), answers);
        }

        /// <summary>
        /// Tab 1 is the POS sheet; tb and nc default to the blank item, and both dialogs that
        /// follow are answered OK.
        /// </summary>
        static List<string> AddPositions(ExcelEdit edit, int loc, int x, int y, int angle, int tb = 0, int nc = 0)
        {
            edit.tabControl.SelectedIndex = 1;
            Combo(edit, "cboLocation").SelectedIndex = loc;
            Combo(edit, "cboXPos").SelectedIndex = x;
            Combo(edit, "cboYPos").SelectedIndex = y;
            Combo(edit, "cboAngle").SelectedIndex = angle;
            Combo(edit, "cboTB").SelectedIndex = tb;
            Combo(edit, "cboNC").SelectedIndex = nc;
            return Modal.Run(() => Priv.Click(edit, "btnPosAdd_Click"), Modal.OK, Modal.OK);
        }

        /// <summary>
        /// Splits with part F1, references F2 and mount type F3, renaming 10K to RES_10K.
        /// </summary>
        static ExcelEdit Splitted(string[][] pos)
        {
            ExcelEdit edit = Open(Book(Sheet("BOM", Bom), Sheet("POS", pos)));
            Split(edit, 1, 2, 3, Rename("10K", "RES_10K"), Modal.OK);
            return edit;
        }

        [Fact]
        public void OpenShowsEachSheetAsATabLastSheetFirst()
        {
            ExcelEdit edit = Open(Book(Sheet("BOM", Bom), Sheet("POS", Pos)), out List<string> shown);

            // A successful open shows at most one message.
            Assert.Empty(shown.Skip(1));
            Assert.Equal(new[] { "결과", "POS$", "BOM$" }, edit.tabControl.TabPages.Cast<TabPage>().Select(t => t.Text));
            // Mono binds a sheet's grid only once its tab is shown.
            edit.tabControl.SelectedIndex = 1;
            // The POS sheet's four columns give a blank item plus F1 to F4.
            Assert.Equal(new[] { " ", "F1", "F2", "F3", "F4" }, Combo(edit, "cboXPos").Items.Cast<string>());
            Assert.Equal(Pos, Rows(SheetGrid(edit)));

            string bad = Path.Combine(Fresh.Dir(), "bad.xls");
            File.WriteAllText(bad, "not a workbook");
            // A file that is not a workbook, and a text file, each produce two messages.
            Open(bad, out shown);
            Assert.Equal(2, shown.Count);
            string text = Path.ChangeExtension(bad, ".txt");
            File.WriteAllText(text, "R1");
            Open(text, out shown);
            Assert.Equal(2, shown.Count);

            // A failed open on a form that already shows sheets leaves only the result tab.
            Modal.Run(() => Priv.Click(edit, "btnOpen_Click"), Modal.File(bad));
            Assert.Equal(1, edit.tabControl.TabCount);
        }

        [Fact]
        public void SwitchingTabsRefillsTheCombos()
        {
            ExcelEdit edit = Open(Book(Sheet("BOM", Bom), Sheet("POS", Pos)));

            edit.tabControl.SelectedIndex = 2;
            // Each tab switch refills the combos from the shown sheet: three columns for BOM, and
            // only the blank item on the result tab.
            Assert.Equal(new[] { " ", "F1", "F2", "F3" }, Combo(edit, "cboPart").Items.Cast<string>());
            Assert.Equal(Bom, Rows(SheetGrid(edit)));

            edit.tabControl.SelectedIndex = 0;
            Assert.Equal(new[] { " " }, Combo(edit, "cboPart").Items.Cast<string>());
        }

        [Fact]
        public void SplitGivesOneRowPerReferenceWithTheCheckedNewName()
        {
            ExcelEdit edit = Open(Book(Sheet("BOM", Bom), Sheet("POS", Pos)));

            // Part and reference must be set and must differ from each other and from the mount
            // column, so (1, 1, 0), (1, 2, 2) and (0, 2, 3) each fail.
            Assert.Equal(new[] { "BOM 선택을 확인해주세요." }, Split(edit, 1, 1, 0));
            Assert.Equal(new[] { "BOM 선택을 확인해주세요." }, Split(edit, 1, 2, 2));
            Assert.Equal(new[] { "BOM 선택을 확인해주세요." }, Split(edit, 0, 2, 3));
            // Cancelling the rename dialog stops the split, so the result has no columns.
            Assert.Equal(new[] { "부품명 확인" }, Split(edit, 1, 2, 3, f => Modal.Press(f, "취소")));
            Assert.Equal(0, Result(edit).ColumnCount);

            Assert.Equal(new[] { "부품명 확인", "펼치기 완료" }, Split(edit, 1, 2, 3, Rename("10K", "RES_10K"), Modal.OK));
            Assert.Equal(new[] { "부품명", "위치", "Dip" }, Result(edit).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // The R1, R2 row becomes one row per reference under the new name; U1's row is not
            // ticked and keeps its part name.
            Assert.Equal(new[] { new[] { "RES_10K", "R1", "SMD" }, new[] { "RES_10K", "R2", "SMD" }, new[] { "IC_QFP44", "U1", "DIP" } }, Rows(Result(edit)));
        }

        [Fact]
        public void CoordinatesGoInSheetOrderBeforeASplitAndByLocationAfterIt()
        {
            ExcelEdit before = Open(Book(Sheet("BOM", Bom), Sheet("POS", Pos)));
            // Without a split the result lacks location IDs, so after the warning the POS columns
            // are copied in sheet order.
            Assert.Equal(new[] { "Location ID를 추가하지 않았습니다. 계속하시겠습니까?", "추가 완료" }, AddPositions(before, 1, 2, 3, 4));
            Assert.Equal(Pos, Rows(Result(before)));

            ExcelEdit after = Splitted(Pos);
            Assert.Equal(new[] { "추가하시겠습니까?", "추가 완료" }, AddPositions(after, 1, 2, 3, 4));
            // After a split, each coordinate row goes beside the result row with the same
            // location. R9, which has no BOM row, comes last with the BOM columns null.
            Assert.Equal(new[]
            {
                new[] { "RES_10K", "R1", "SMD", "R1", "10.5", "20", "90" },
                new[] { "RES_10K", "R2", "SMD", "R2", "5", "6", "270" },
                new[] { "IC_QFP44", "U1", "DIP", "U1", "30", "40", "0" },
                new[] { null, null, null, "R9", "1", "2", "180" },
            }, Rows(Result(after)));
        }

        [Fact]
        public void ColumnChoicesMustDifferAndLocationIdsMustBeUnique()
        {
            ExcelEdit edit = Open(Book(Sheet("BOM", Bom), Sheet("POS", Pos)));
            // Each choice repeats or leaves out a column: x equal to location, no angle, tb equal
            // to x, and nc equal to angle. Each gets the same message and adds nothing.
            foreach (int[] choice in new[] { new[] { 1, 1, 3, 4, 0, 0 }, new[] { 1, 2, 3, 0, 0, 0 }, new[] { 1, 2, 3, 4, 2, 0 }, new[] { 1, 2, 3, 4, 0, 4 } })
                Assert.Equal(new[] { "좌표 선택을 확인해주세요." }, AddPositions(edit, choice[0], choice[1], choice[2], choice[3], choice[4], choice[5]));
            Assert.Equal(0, Result(edit).ColumnCount);

            // A second U1 in POS fails the duplicate check after the question, leaving mColNum and
            // the result at three columns.
            string[][] twice = Pos.Concat(new[] { new[] { "U1", "7", "8", "0" } }).ToArray();
            ExcelEdit dup = Splitted(twice);
            Assert.Equal(new[] { "추가하시겠습니까?", "Location ID 중복체크" }, AddPositions(dup, 1, 2, 3, 4));
            Assert.Equal(3, Priv.Get<int>(dup, "mColNum"));
            Assert.Equal(3, Result(dup).ColumnCount);
        }

        [Fact]
        public void DeleteRemovesTheSelectedResultRows()
        {
            ExcelEdit edit = Splitted(Pos);
            edit.tabControl.SelectedIndex = 0;
            // Row 1 of the split result is RES_10K at R2.
            Result(edit).ClearSelection();
            Result(edit).Rows[1].Selected = true;
            Priv.Click(edit, "btnRowDelete_Click");
            Assert.Equal(new[] { "R1", "U1" }, Rows(Result(edit)).Select(r => r[1]));
        }

        [Fact]
        public void OnlyAllNullRowsAreEmptyOnTheResult()
        {
            ExcelEdit edit = Splitted(Pos);
            edit.tabControl.SelectedIndex = 0;
            DataGridView result = Result(edit);
            // Two rows go in at index 1: the row holding "" ends above an all-null row, so the
            // result reads R1, "", all-null, R2, U1. Auto-delete removes only the all-null row and
            // keeps the one with "", whose location cell is null.
            result.Rows.Insert(1, 1);
            result.Rows.Insert(1, "", null, null);
            Priv.Click(edit, "btnAutoDel_Click");
            Assert.Equal(new[] { "R1", null, "R2", "U1" }, Rows(result).Select(r => r[1]));
        }

        [Fact]
        public void JoinPutsTheRightColumnAfterTheLeftOnSelectedRows()
        {
            ExcelEdit edit = Open(Book(Sheet("BOM", Bom), Sheet("POS", Pos)));
            edit.tabControl.SelectedIndex = 2;
            Combo(edit, "cboLeft").SelectedIndex = 1;
            // Join appends the right column's value to the left with an underscore, only on
            // selected rows: 10K and SMD give 10K_SMD, and U1's row is unchanged.
            Combo(edit, "cboRight").SelectedIndex = 3;
            SheetGrid(edit).ClearSelection();
            SheetGrid(edit).Rows[0].Selected = true;
            Priv.Click(edit, "btnJoin_Click");
            Assert.Equal(new[] { new[] { "10K_SMD", "R1, R2", "SMD" }, Bom[1] }, Rows(SheetGrid(edit)));

            Combo(edit, "cboRight").SelectedIndex = 0;
            // A blank right column gives the join message and leaves the earlier join as it is.
            Assert.Equal(new[] { "합치기 선택을 확인해주세요." }, Modal.Run(() => Priv.Click(edit, "btnJoin_Click")));
            Assert.Equal("10K_SMD", Rows(SheetGrid(edit))[0][0]);
        }

        [Fact]
        public void ClearEmptiesTheResultAndStartsAtTheLeftAgain()
        {
            ExcelEdit edit = Splitted(Pos);
            Priv.Click(edit, "btnClear_Click");
            Assert.Equal(0, Result(edit).ColumnCount);
            Assert.Equal(0, Priv.Get<int>(edit, "mColNum"));

            // After clear, the next split starts at column 0. Taking F2 as part and F1 as
            // references with no mount column gives two columns, the first row being "R1, R2" then
            // 10K.
            Split(edit, 2, 1, 0, Modal.OK, Modal.OK);
            Assert.Equal(new[] { "R1, R2", "10K" }, Rows(Result(edit))[0]);
        }

        [Fact]
        public void SaveWritesAnXlsThatOpenReadsBack()
        {
            ExcelEdit edit = Splitted(Pos);
            string path = Path.Combine(Fresh.Dir(), "result.xls");
            // The save dialog is answered with path, and labelSave is hidden afterwards.
            Modal.Run(() => Priv.Click(edit, "btnSave_Click"), Modal.File(path));
            Assert.False(Priv.Get<Label>(edit, "labelSave").Visible);

            ExcelEdit reopened = Open(path);
            reopened.tabControl.SelectedIndex = 1;
            Assert.Equal(new[] { "결과", "Sheet1$" }, reopened.tabControl.TabPages.Cast<TabPage>().Select(t => t.Text));
            // The saved sheet, Sheet1, has the result headers as its first row.
            Assert.Equal(new[] { new[] { "부품명", "위치", "Dip" }, new[] { "RES_10K", "R1", "SMD" }, new[] { "RES_10K", "R2", "SMD" }, new[] { "IC_QFP44", "U1", "DIP" } }, Rows(SheetGrid(reopened)));

            // A path under a file cannot be written, which gives two messages and leaves the label
            // hidden.
            List<string> shown = Modal.Run(() => Priv.Click(edit, "btnSave_Click"), Modal.File(Path.Combine(path, "no", "such.xls")));
            Assert.Equal(2, shown.Count);
            Assert.False(Priv.Get<Label>(edit, "labelSave").Visible);
        }

        [Fact]
        public void PassWritesBom123WithPartLocationAndCoordinates()
        {
            // R2 and R9 are dropped from POS, so R2's output line has empty coordinates.
            ExcelEdit edit = Splitted(Pos.Where(r => r[0] != "R9" && r[0] != "R2").ToArray());
            AddPositions(edit, 1, 2, 3, 4);
            // bom123.txt is read from the working directory, so it is pointed at a fresh directory
            // and put back in finally, even when the assertion fails.
            string dir = Fresh.Dir(), was = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                Assert.Equal(new[] { "파일이 생성되었습니다." }, Modal.Run(() => Priv.Click(edit, "btnPass_Click")));
            }
            finally { Environment.CurrentDirectory = was; }
            // Each line is part, location, x, y and angle, separated by tabs.
            Assert.Equal(new[] { "RES_10K\tR1\t10.5\t20\t90", "RES_10K\tR2\t\t\t", "IC_QFP44\tU1\t30\t40\t0" }, File.ReadAllLines(Path.Combine(dir, "bom123.txt")));
        }

        [Fact]
        public void SendGivesEachLocationItsPartAndMountTypeInTheMainWindow()
        {
            frmMain main = new frmMain();
            main.Show();
            // Components R1, U1 and X5 exist in Global before the form is opened from the main
            // window.
            foreach (string loc in new[] { "R1", "U1", "X5" }) Global.g_ArComponent.Add(new CCoordinate { LocationID = loc });
            Priv.Click(main, "btnExcel_Click");
            ExcelEdit edit = Application.OpenForms.OfType<ExcelEdit>().Single();
            Modal.Run(() => Priv.Click(edit, "btnOpen_Click"), Modal.File(Book(Sheet("BOM", Bom), Sheet("POS", Pos))));
            Split(edit, 1, 2, 3, Rename("10K", "RES_10K"), Modal.OK);

            Assert.Equal(new[] { "완료되었습니다." }, Modal.Run(() => Priv.Click(edit, "btnSend_Click")));
            // Each location takes its part and mount type from the result; X5, which is absent
            // from it, gets an empty part, SMD and BoolExcel false.
            Assert.Equal(new[] { "RES_10K", "IC_QFP44", "" }, Global.g_ArComponent.Select(c => c.Part));
            Assert.Equal(new[] { "SMD", "DIP", "SMD" }, Global.g_ArComponent.Select(c => c.MountType));
            Assert.Equal(new[] { true, true, false }, Global.g_ArComponent.Select(c => c.BoolExcel));
        }

        [Fact]
        public void SplitRef_CommasSeparateAfterBlanksAreDropped()
        {
            ExcelEdit edit = new ExcelEdit();
            // Blanks, including newlines and tabs, are dropped before splitting on commas, so
            // "R1\tR2," gives "R1R2" and a trailing empty entry.
            Assert.Equal(new[] { "R1", "R2", "R3" }, (string[])Priv.Call(edit, "SplitRef", "R1, R2,\nR3"));
            Assert.Equal(new[] { "R1R2", "" }, (string[])Priv.Call(edit, "SplitRef", "R1\tR2,"));
            Assert.Equal(new[] { "U1" }, (string[])Priv.Call(edit, "SplitRef", "U1"));
        }
    }
}
