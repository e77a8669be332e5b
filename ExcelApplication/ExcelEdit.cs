/*
 * Loads every sheet of an Excel workbook through OleDb, each into its own tab and grid, then
 * builds a result table in the first tab from columns the user picks by combo box. A split step
 * expands each BOM row's comma-separated reference list into one row per reference. A position
 * step appends location, X, Y and angle columns, either row by row or placed on the split rows
 * whose reference matches. The result can be saved as an .xls through NPOI, written as a
 * tab-separated text file, or raised row by row through DataSend. mSelectedDgv, mColNum and
 * mLocation tie the steps together: a workbook must be opened before any step, and splitting
 * before adding positions makes the coordinates line up with the parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;


namespace ExcelApplication
{
    public partial class ExcelEdit : Form
    {
        /// <summary>
        /// Signature raised once per result row by btnSend_Click; the third argument is the row's
        /// Dip cell text, or the literal "SMD" when the result has no Dip column.
        /// </summary>
        public delegate void SendEventHandler(string part, string locID, string smtType);

        /// <summary>
        /// Becomes true after a split completes. SendResultPos then stops writing rows in sheet
        /// order and instead places each coordinate set on the row whose reference matches its
        /// location. Only a successful split sets it, and clearing the result leaves it as it is.
        /// </summary>
        private bool mLocation = false;
        /// <summary>
        /// Index of the first free column in dgvResult; each step writes its cells from here and
        /// then advances by the number of columns it added. Example: a split with a Dip column adds
        /// three (0 to 3), then positions with Top/Bottom and NC/Skip add six (3 to 9). The cell
        /// writes rely on it equalling the column count before the step's own Columns.Add calls.
        /// </summary>
        private int mColNum = 0;
        private string[] mColName = new string[20];
        private DataTable mResultDt = new DataTable();
        /// <summary>
        /// Grid of the sheet tab whose columns the combos list. It is replaced when a workbook
        /// opens and whenever a sheet tab is selected, but kept when the result tab is selected.
        /// </summary>
        private QuickDataGridView mSelectedDgv;
        public event SendEventHandler DataSend;

        public ExcelEdit()
        {
            this.InitializeComponent();
        }

        private void ExcelEdit_Load(object sender, EventArgs e)
        {
            dgvResult.DoubleBuffered(true);
        }
        /// <summary>
        /// Builds the connection string from the file extension: Jet 4.0 for .xls and ACE 12.0 for
        /// .xlsx. For a missing file or any other extension the string stays empty, so Open throws
        /// and btnOpen_Click shows the message. In the .xls string, HDR=NO reads the first sheet
        /// row as data and names the columns F1, F2 and so on, the same names InitComboBox lists;
        /// IMEX=1 reads mixed-type columns as text.
        /// </summary>
        private void OpenExcel(string fileName)
        {
            // Sheet tabs are numbered from 1, since tab 0 is the result tab built in the designer.
            int tabIndex = 1;

            string strCon = string.Empty;

            mSelectedDgv = new QuickDataGridView();
            // 파일 형식에 따라 연결문자열의 형식이 변경되면서 연결에 사용하는 OleDB 드라이브가 변경되는 것 같습니다.
            // 또한 32비트와 64비트에 사용되는 드라이브가 다르니 참고해 주세요.
            if (File.Exists(fileName)) // 파일 존재여부
            {
                if (Path.GetExtension(fileName).ToLower() == ".xls")      // 확장자 엑셀 2003 이하
                {
                    
                    strCon = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0}; Extended Properties='Excel 8.0;HDR=NO;IMEX=1;TypeGuessRows=0'", fileName);
                }
                else if (Path.GetExtension(fileName).ToLower() == ".xlsx")            // 확장자 엑셀 2007 이상
                {
                    strCon = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0; Data Source={0}; Extended Properties=Excel 12.0;", fileName);

                }
            }


            OleDbConnection oleDBConn = new OleDbConnection(strCon);

            oleDBConn.Open();

            string[] arrExcelSheet = GetExcelSheet(oleDBConn);

            // Walks the sheet names from last to first, so the last name the schema lists lands in
            // tab 1 and the first in the highest tab.
            for (int i = arrExcelSheet.Length - 1; i > -1; i--)
            {
                OleDbCommand oleDbCommand = new OleDbCommand("SELECT * FROM [" + arrExcelSheet[i] + "]", oleDBConn);
                OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(oleDbCommand);
                oleDbDataAdapter.SelectCommand.CommandType = System.Data.CommandType.TableDirect;
                // Filled rows stay in the Added state instead of being accepted.
                oleDbDataAdapter.AcceptChangesDuringFill = false;

                DataTable dtResult = new DataTable();
                oleDbDataAdapter.Fill(dtResult);

                // tabIndex must equal the index the new page gets, which holds because
                // btnOpen_Click removes every page after the result tab before this loop starts.
                AddExcelSheet(tabIndex, arrExcelSheet[i], dtResult);
                tabIndex++;
                dtResult.Dispose();
                oleDbDataAdapter.Dispose();
                oleDbCommand.Dispose();
            }

            int controlIndex = 1;
            // Grids are found by the name AddExcelSheet gave them; a workbook with no sheets
            // leaves the array empty, and indexing it throws.
            Control[] control = this.Controls.Find("tabIndex" + controlIndex, true);            
            mSelectedDgv = (QuickDataGridView)control[0];

            // Combos are filled for the grid in tab 1, whichever tab is showing.
            InitComboBox(mSelectedDgv.Columns.Count);
            dgvResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgvResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The result grid's columns are sized to their contents once and then switched to
            // Fill, the same sequence AddExcelSheet uses for the sheet grids.
            for (int i = 0; i < dgvResult.Columns.Count; i++)
            {
                this.dgvResult.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
            }
            dgvResult.AllowUserToAddRows = true;
            dgvResult.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dgvResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;                                              

            oleDBConn.Close();
            oleDBConn.Dispose();
        }

        /// <summary>
        /// Returns the TABLE_NAME of every row in the provider's table schema, in the order the
        /// schema lists them. OpenExcel uses each name both as the bracketed table in its SELECT
        /// and as the tab caption.
        /// </summary>
        private string[] GetExcelSheet(OleDbConnection oleDBConn)
        {
            int i = 0;
            DataTable objDT = new DataTable();
            objDT = oleDBConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            String[] excelSheets = new String[objDT.Rows.Count];
            foreach (DataRow row in objDT.Rows)
            {
                excelSheets[i] = row["TABLE_NAME"].ToString();
                i++;
            }
            return excelSheets;
        }

        /// <summary>
        /// Wraps one sheet's table in a new double-buffered grid named "tabIndex" plus tabIndex,
        /// the name that OpenExcel and tabControl_SelectedIndexChanged look up. Columns are first
        /// sized to fit all cells and then set to Fill. The page is added with the sheet name as
        /// caption and then addressed as TabPages[tabIndex], so callers must pass the index the new
        /// page will get.
        /// </summary>
        private void AddExcelSheet(int tabIndex, string tabName, DataTable datatable)
        {
            QuickDataGridView dataGridView = new QuickDataGridView();
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Location = new System.Drawing.Point(3, 3);            
            dataGridView.Name = "tabIndex" + tabIndex;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.TabIndex = 0;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            
            // A null table leaves the grid unbound and empty.
            if (datatable != null)
            {
                dataGridView.DataSource = datatable;
                
                for (int i = 0; i < dataGridView.Columns.Count; i++)
                {
                    dataGridView.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
                }
            }
            dataGridView.AllowUserToAddRows = true;
            dataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            this.tabControl.TabPages.Add(tabName);
            this.tabControl.TabPages[tabIndex].Controls.Add(dataGridView);
            ((System.ComponentModel.ISupportInitialize)(dataGridView)).EndInit();
        }
        /// <summary>
        /// Refills every combo placed directly on the form with a blank entry followed by F1 to Fn,
        /// and selects the blank. Callers subtract one from SelectedIndex, so the blank gives -1
        /// for none and Fk gives column k-1. Example: colCount 5 lists " " and F1 to F5, and
        /// choosing F3 yields column 2. With 0, only the blank is listed, so every column choice
        /// reads as none.
        /// </summary>
        private void InitComboBox(int colCount)
        {
            foreach (ComboBox cbo in this.Controls.OfType<ComboBox>())
            {
                cbo.Items.Clear();
                cbo.Items.Add(" ");
                for (int i = 0; i < colCount; i++)
                {
                    cbo.Items.Add("F" + (i + 1).ToString());
                }
                cbo.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Expands one BOM sheet into dgvResult: one row per reference, carrying its part name and,
        /// when dipIndex is not negative, its Dip value. The arrays skip the last grid row, which
        /// is the new-row placeholder. Distinct part names go to NameCheckList first. Those objects
        /// are shared with the dialog, so when it returns OK, each entry with bCheck true replaces
        /// its bfName with its afName in the output. Nothing is written if the dialog ends with any
        /// other result.
        /// </summary>
        private void SendResultName(int partIndex, int refIndex, int dipIndex)
        {
            int rowCount = 0;
            List<string> partNameList = new List<string>();
            List<NameCheck> nameCheck = new List<NameCheck>();
            string[] part = new string[mSelectedDgv.Rows.Count - 1];
            string[] reference = new string[mSelectedDgv.Rows.Count - 1];
            string[] dip = new string[mSelectedDgv.Rows.Count - 1];

            for (int i = 0; i < mSelectedDgv.Rows.Count - 1; i++)
            {
                part[i] = mSelectedDgv.Rows[i].Cells[partIndex].Value.ToString();
                reference[i] = mSelectedDgv.Rows[i].Cells[refIndex].Value.ToString();

                if(dipIndex >= 0)
                {
                    dip[i] = mSelectedDgv.Rows[i].Cells[dipIndex].Value.ToString();
                }
                
                NameCheck nc = new NameCheck();
                nc.bCheck = false;
                nc.bfName = part[i];
                nc.afName = part[i];
                // Only the first row with each part name gets a NameCheck, so the dialog lists
                // every name once.
                if (!partNameList.Contains(part[i]))
                {
                    partNameList.Add(part[i]);
                    nameCheck.Add(nc);
                }
            }
            NameCheckList nclist = new NameCheckList(nameCheck);
            nclist.ShowDialog();
            if (nclist.DialogResult == DialogResult.OK)
            {


                if( dipIndex >= 0)
                {
                    // New columns are appended after any earlier ones; the writes below assume
                    // they start at mColNum.
                    dgvResult.Columns.Add("부품명", "부품명");
                    dgvResult.Columns.Add("위치", "위치");
                    dgvResult.Columns.Add("Dip", "Dip");
                }
                else
                {
                    dgvResult.Columns.Add("부품명", "부품명");
                    dgvResult.Columns.Add("위치", "위치");
                }

                for (int i = 0; i < part.Length; i++)
                {
                    // Example: part "10uF" with reference "C1, C2,C3" becomes three rows: 10uF/C1,
                    // 10uF/C2 and 10uF/C3.
                    string[] resultRef = SplitRef(reference[i]);
                    for (int j = 0; j < resultRef.Length; j++)
                    {
                        for (int h = 0; h < nameCheck.Count; h++)
                        {
                            if (nameCheck[h].bfName.Equals(part[i]) && nameCheck[h].bCheck)
                            {
                                // Assigning part[i] keeps the new name for the remaining
                                // references of this row.
                                part[i] = nameCheck[h].afName;                                
                            }
                        }
                        // Rows.Count - 1 is the placeholder's index. Reaching it means every
                        // existing row is used, so a row is added; otherwise rows left from an
                        // earlier step are filled in at the new columns.
                        if (rowCount == dgvResult.Rows.Count - 1)
                        {
                            dgvResult.Rows.Add();
                        }
                        dgvResult.Rows[rowCount].Cells[mColNum].Value = part[i];                        
                        dgvResult.Rows[rowCount].Cells[mColNum + 1].Value = resultRef[j];
                        if(dipIndex >= 0)
                        {
                            dgvResult.Rows[rowCount].Cells[mColNum + 2].Value = dip[i];
                        }
                        rowCount++;
                    }

                }
                // Advance past the two or three columns this split added.
                mColNum += 2;
                if(dipIndex >= 0)
                {
                    mColNum++;
                }
                mLocation = true;
                MessageBox.Show("펼치기 완료");                
            }

        }
        /// <summary>
        /// Strips newlines, spaces and tabs and then splits, so after stripping only commas still
        /// separate entries. Example: "R1, R2,R3" gives R1, R2 and R3. A trailing comma yields an
        /// empty last entry, which SendResultName writes as a row with an empty reference. A string
        /// with none of the separator characters is returned unchanged as a one-element array.
        /// </summary>
        private string[] SplitRef(string strRef)
        {
            char[] charSeparators = new char[] { ' ', ',', '\t', '\n' };
            string[] strRefResult;

            if (strRef.Contains<char>(' ') || strRef.Contains<char>(',') || strRef.Contains<char>('\t') || strRef.Contains<char>('\n'))
            {
                strRef = strRef.Replace("\n", "");
                strRef = strRef.Replace(" ", "");                
                strRef = strRef.Replace("\t", ""); 
                strRefResult = strRef.Split(charSeparators);
            }
            else
            {
                strRefResult = new string[1];
                strRefResult[0] = strRef;
            }

            return strRefResult;
        }
        /// <summary>
        /// Appends a location column, X, Y and angle, plus Top/Bottom and NC/Skip when those
        /// indexes are not negative, and fills them from the selected sheet. Without a prior split,
        /// each sheet row becomes the next result row. After a split, the rows are gathered into a
        /// dictionary keyed by location, and AutoLocation places them. Top/Bottom sits at
        /// mColNum+4; NC/Skip sits at +5 when Top/Bottom is chosen and at +4 when it is not.
        /// </summary>
        private void SendResultPos(int x_Index, int y_Index, int ang_Index, int loc_Index, int tb_Index, int nc_Index)
        {
            int rowCount = 0;
            string[] xPos, yPos, angle, locID, tb, nc;
           
            Dictionary<string, Position> dic = new Dictionary<string, Position>();
            xPos = new string[mSelectedDgv.Rows.Count - 1];
            yPos = new string[mSelectedDgv.Rows.Count - 1];
            angle = new string[mSelectedDgv.Rows.Count - 1];
            locID = new string[mSelectedDgv.Rows.Count - 1];

            tb = new string[mSelectedDgv.Rows.Count - 1];
            nc = new string[mSelectedDgv.Rows.Count - 1];
  
            dgvResult.Columns.Add("위치", "위치");
            dgvResult.Columns.Add("X좌표", "X좌표");
            dgvResult.Columns.Add("Y좌표", "Y좌표");
            dgvResult.Columns.Add("각도", "각도");
            if (tb_Index >= 0) dgvResult.Columns.Add("Top, Bottom", "Top, Bottom");
            if (nc_Index >= 0) dgvResult.Columns.Add("NC, Skip", "NC, Skip");

            for (int i = 0; i < mSelectedDgv.Rows.Count - 1; i++)
            {
                if (rowCount == dgvResult.Rows.Count - 1)
                {
                    dgvResult.Rows.Add();
                }
                xPos[i] = mSelectedDgv.Rows[i].Cells[x_Index].Value.ToString();
                yPos[i] = mSelectedDgv.Rows[i].Cells[y_Index].Value.ToString();
                angle[i] = mSelectedDgv.Rows[i].Cells[ang_Index].Value.ToString();
                locID[i] = mSelectedDgv.Rows[i].Cells[loc_Index].Value.ToString();

                if(tb_Index >= 0)
                    tb[i] = mSelectedDgv.Rows[i].Cells[tb_Index].Value.ToString();
                if(nc_Index >= 0)
                    nc[i] = mSelectedDgv.Rows[i].Cells[nc_Index].Value.ToString();
                // Rows with an empty location are still written in the row-by-row case, but they
                // are left out of the dictionary.
                if (!locID[i].Equals(""))
                {
                    Position position = new Position();
                    position.x_Pos = xPos[i];
                    position.y_Pos = yPos[i];
                    position.angle = angle[i];
                    position.locID = locID[i];
                    if (tb_Index >= 0) position.tb = tb[i];
                    if (nc_Index >= 0) position.nc = nc[i];
                    // A repeated location ID stops the whole step at the first duplicate, before
                    // mColNum is advanced; the columns this step added are taken off again.
                    if (dic.ContainsKey(locID[i]))
                    {
                        MessageBox.Show("Location ID 중복체크");
                        while (dgvResult.Columns.Count > mColNum) dgvResult.Columns.RemoveAt(mColNum);
                        return;
                    }
                    dic.Add(locID[i], position);
                }



                // Before a split, the sheet row goes straight to the next result row at the new
                // columns.
                if (!mLocation)
                {
                    dgvResult.Rows[rowCount].Cells[mColNum].Value = locID[i];
                    dgvResult.Rows[rowCount].Cells[mColNum + 1].Value = xPos[i];
                    dgvResult.Rows[rowCount].Cells[mColNum + 2].Value = yPos[i];
                    dgvResult.Rows[rowCount].Cells[mColNum + 3].Value = angle[i];
                    if(tb_Index >= 0)
                        dgvResult.Rows[rowCount].Cells[mColNum + 4].Value = tb[i];
                    if(nc_Index >= 0)
                    {
                        if(tb_Index < 0)
                        {
                            dgvResult.Rows[rowCount].Cells[mColNum + 4].Value = nc[i];
                        }
                        else
                        {
                            dgvResult.Rows[rowCount].Cells[mColNum + 5].Value = nc[i];
                        }
                    }
                    rowCount++;
                }                
            }
            // After a split, nothing was written in the loop above; AutoLocation writes the
            // dictionary entries by reference match.
            if (mLocation)
            {
                AutoLocation(dic, tb_Index, nc_Index);
            }
            // Advance by 4, plus one each for Top/Bottom and NC/Skip. Example: with both chosen,
            // mColNum moves from 3 to 9.
            mColNum += 4;
            if(tb_Index >= 0)
                mColNum ++;
            if (nc_Index >= 0)
                mColNum ++;
            MessageBox.Show("추가 완료");
        }
        /// <summary>
        /// Fills the columns SendResultPos just added, starting at mColNum. In the first pass, each
        /// existing result row whose "위치" value is a key gets that entry's values on the same row,
        /// and the key is removed, so one location fills at most one row. In the second pass,
        /// entries left unmatched are appended as new rows below, in the dictionary's enumeration
        /// order, with the earlier columns empty.
        /// </summary>
        private void AutoLocation(Dictionary<string, Position> dic, int tb_Index, int nc_Index)
        {
            int rowCount = 0;
            string[] partLocName = new string[dgvResult.Rows.Count - 1];
            List<Position> findLoc = new List<Position>();

            for (int i = 0; i < dgvResult.Rows.Count - 1; i++)
            {
                if (rowCount == dgvResult.Rows.Count - 1)
                {
                    dgvResult.Rows.Add();
                }

                Position loc = new Position();               
                // The lookup by name returns the first column named "위치", which is the split's
                // reference column rather than the column this step just added under the same
                // name.
                partLocName[i] = (string)dgvResult.Rows[i].Cells["위치"].Value;
           
                if (partLocName[i] != null && dic.TryGetValue(partLocName[i], out loc) )
                {
                    dgvResult.Rows[rowCount].Cells[mColNum].Value = loc.locID;                    
                    dgvResult.Rows[rowCount].Cells[mColNum + 1].Value = loc.x_Pos;                    
                    dgvResult.Rows[rowCount].Cells[mColNum + 2].Value = loc.y_Pos;
                    dgvResult.Rows[rowCount].Cells[mColNum + 3].Value = loc.angle;
                    if(tb_Index >= 0)
                        dgvResult.Rows[rowCount].Cells[mColNum + 4].Value = loc.tb;
                    if(nc_Index >= 0)
                    {
                        if (tb_Index < 0)
                        {
                            dgvResult.Rows[rowCount].Cells[mColNum + 4].Value = loc.nc;
                        }
                        else
                        {
                            dgvResult.Rows[rowCount].Cells[mColNum + 5].Value = loc.nc;
                        }
                    }
                    dic.Remove(partLocName[i]);
                }
                rowCount++;
            }
            for (int i = 0; i < dic.Count; i++)
            {
                // After the first pass, rowCount equals the placeholder index, so each leftover
                // entry adds a row.
                if (rowCount == dgvResult.Rows.Count - 1) dgvResult.Rows.Add();
               
                dgvResult.Rows[rowCount].Cells[mColNum].Value = dic.Values.ToList()[i].locID;
                dgvResult.Rows[rowCount].Cells[mColNum + 1].Value = dic.Values.ToList()[i].x_Pos;
                dgvResult.Rows[rowCount].Cells[mColNum + 2].Value = dic.Values.ToList()[i].y_Pos;
                dgvResult.Rows[rowCount].Cells[mColNum + 3].Value = dic.Values.ToList()[i].angle;
                if(tb_Index >= 0) dgvResult.Rows[rowCount].Cells[mColNum + 4].Value = dic.Values.ToList()[i].tb;
                if (nc_Index >= 0)
                {
                    if(tb_Index < 0)
                    {
                        dgvResult.Rows[rowCount].Cells[mColNum + 4].Value = dic.Values.ToList()[i].nc;
                    }
                    else
                    {
                        dgvResult.Rows[rowCount].Cells[mColNum + 5].Value = dic.Values.ToList()[i].nc;
                    }
                    
                }

                rowCount++;
            }
            
        }
        /// <summary>
        /// Writes dgvResult into a new .xls: the column header texts, then every row but the
        /// new-row placeholder. Empty cells stay empty.
        /// </summary>
        private void ExcelAutomation(string fileName)
        {
            // The label is repainted at once because the export runs on the UI thread and blocks
            // painting until it ends.
            labelSave.Visible = true;
            labelSave.Refresh();

            // HSSF writes the binary .xls format, which matches the save dialog's filter.
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int col = 0; col < dgvResult.Columns.Count; col++)
            {
                header.CreateCell(col).SetCellValue(dgvResult.Columns[col].HeaderText);
            }
            for (int row = 0; row < dgvResult.Rows.Count - 1; row++)
            {
                IRow sheetRow = sheet.CreateRow(row + 1);
                for (int col = 0; col < dgvResult.Columns.Count; col++)
                {
                    if (dgvResult.Rows[row].Cells[col].Value != null)
                    {
                        // Every value is written as text, so numbers end up as string cells.
                        sheetRow.CreateCell(col).SetCellValue(dgvResult.Rows[row].Cells[col].Value.ToString());
                    }
                }
            }

            // FileMode.Create replaces an existing file of the same name.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fileStream);
            }
            workbook.Close();
            // Reached only when the export succeeds; when an exception is thrown, btnSave_Click
            // hides the label in its catch.
            labelSave.Visible = false;
        }
        /// <summary>
        /// Releases a COM wrapper and forces a garbage collection in the finally block, whether or
        /// not the release threw.
        /// </summary>
        private static void ReleaseExcelObject(object obj)
        {
            try
            {
                if (obj != null)
                {
                    Marshal.ReleaseComObject(obj);
                    obj = null;
                }
            }
            catch (Exception ex)
            {
                obj = null;
                throw ex;
            }
            finally
            {
                GC.Collect();
            }
        }
        /// <summary>
        /// Opens, creating as needed, HKLM\Software\WOW6432Node\Microsoft\Jet\4.0\Engines\Excel,
        /// and sets TypeGuessRows to 0 unless it already reads "0"; a missing value reads as "-1"
        /// and is set. With 0, the Jet Excel driver samples more rows when guessing column types.
        /// The key chain is created outside the try, so an exception there reaches the caller; only
        /// errors that arise when reading or writing the value are shown in a message box.
        /// </summary>
        private void EditRegistry()
        {
            RegistryKey rkExcelType = Registry.LocalMachine
                .CreateSubKey("Software")
                .CreateSubKey("WOW6432Node")
                .CreateSubKey("Microsoft")
                .CreateSubKey("Jet")
                .CreateSubKey("4.0")
                .CreateSubKey("Engines")
                .CreateSubKey("Excel");
            try
            {
                String TypeGuessRows = rkExcelType.GetValue("TypeGuessRows", -1).ToString();
                if(!TypeGuessRows.Equals("0"))
                {
                    rkExcelType.SetValue("TypeGuessRows", 0);
                }
                Console.WriteLine(TypeGuessRows);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
         

        }
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Removes every sheet tab except the result tab at index 0, working from the end, so
            // the next load numbers the new tabs and grid names from 1 again.
            if(tabControl.TabPages.Count > 1)
            {
                for (int i = tabControl.TabCount - 1; i > 0; i--)
                {
                    tabControl.TabPages.RemoveAt(i);
                }                        
            }
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Filter = "Excel Worksheets|*.xls";
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                // Any failure in OpenExcel, including one from an empty connection string, shows
                // only its message; tabs added before the failure stay.
                try {

                    this.Text = OFD.FileName;
                    OpenExcel(OFD.FileName);

                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Maps the BOM combos to column indexes, with the blank giving -1. Part and reference are
        /// required and must differ; Dip is optional but, when chosen, must differ from both.
        /// Example: part F2, reference F3 and a blank Dip give 1, 2 and -1, which pass. Before a
        /// workbook is open the combos are empty, SelectedIndex is -1, and all three indexes become
        /// -2, which the check rejects.
        /// </summary>
        private void btnSplit_Click(object sender, EventArgs e)
        {
            int partIndex = cboPart.SelectedIndex - 1;
            int refIndex = cboRef.SelectedIndex - 1;
            int dipIndex = cboDIP.SelectedIndex - 1;
            if (partIndex == refIndex || refIndex == dipIndex || dipIndex == partIndex || partIndex < 0 || refIndex < 0)
            {
                MessageBox.Show("BOM 선택을 확인해주세요.");
                return;
            }
            
            SendResultName(partIndex, refIndex, dipIndex);
        }
        /// <summary>
        /// Collects X, Y, angle, location, Top/Bottom and NC/Skip as column indexes, with the blank
        /// giving -1. The first four must all be chosen and pairwise distinct; the nested loop
        /// catches an unchosen one because every i meets some j other than itself. Top/Bottom and
        /// NC/Skip are optional, but each chosen one must differ from the first four and from the
        /// other. The confirmation text warns when no split has run, since rows are then written in
        /// sheet order instead of matched by reference.
        /// </summary>
        private void btnPosAdd_Click(object sender, EventArgs e)
        {
            int[] cboPos = new int[6];

            cboPos[0] = cboXPos.SelectedIndex - 1;
            cboPos[1] = cboYPos.SelectedIndex - 1;
            cboPos[2] = cboAngle.SelectedIndex - 1;
            cboPos[3] = cboLocation.SelectedIndex - 1;
            cboPos[4] = cboTB.SelectedIndex - 1;
            cboPos[5] = cboNC.SelectedIndex - 1;
            for (int i = 0; i < 4; i ++)
            {
                for(int j = 0; j< 4; j++)
                {
                    if( i != j)
                    {
                        if (cboPos[i] == cboPos[j] || cboPos[i] < 0)
                        {
                            MessageBox.Show("좌표 선택을 확인해주세요.");

                            return;
                        }
                    }
                }
            }
            if (cboPos[4] >= 0)
            {
                for (int i = 0; i < 4; i++)
                {                    
                    if (cboPos[i] == cboPos[4])
                    {
                        MessageBox.Show("좌표 선택을 확인해주세요.");

                        return;
                    }                    
                }
            }
            if (cboPos[5] >= 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (cboPos[i] == cboPos[5])
                    {
                        MessageBox.Show("좌표 선택을 확인해주세요.");

                        return;
                    }
                }
            }
            if (cboPos[4] >= 0 && cboPos[5] >= 0 && (cboPos[4] == cboPos[5]))
            {
                MessageBox.Show("좌표 선택을 확인해주세요.");

                return;
            }



            DialogResult tempResult;
            if (!mLocation)
            {
                tempResult = MessageBox.Show("Location ID를 추가하지 않았습니다. 계속하시겠습니까?", "확인", MessageBoxButtons.OKCancel);
            }
            else
            {
                tempResult = MessageBox.Show("추가하시겠습니까?", "확인", MessageBoxButtons.OKCancel);                
            }

            if (tempResult == DialogResult.OK)
            {
                SendResultPos(cboPos[0], cboPos[1], cboPos[2], cboPos[3], cboPos[4], cboPos[5]);
            }
            
        }           
        private void btnRowDelete_Click(object sender, EventArgs e)
        {            
            // Tab 0 edits the result grid, and any other tab edits the selected sheet grid. Both
            // loops start at Count - 2 to skip the new-row placeholder, and they run backwards so
            // a removal never shifts a row not yet visited.
            if (tabControl.SelectedIndex == 0)
            {   
                for (int i = dgvResult.Rows.Count - 2; i > -1; i-- )
                {                     
                    if (dgvResult.Rows[i].Selected)
                    {
                        dgvResult.Rows.Remove(dgvResult.Rows[i]);
                    }
                }
            }
            else
            {              
                for (int i = mSelectedDgv.Rows.Count - 2; i > -1; i--)
                {                    
                    if (mSelectedDgv.Rows[i].Selected)
                    {
                        mSelectedDgv.Rows.Remove(mSelectedDgv.Rows[i]);
                    }
                }
            }
            

        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Filter = "Excel Worksheets|*.xls";
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ExcelAutomation(SFD.FileName);
                }
                catch (Exception err)
                {
                    labelSave.Visible = false;
                    MessageBox.Show(err.Message);                    
                }
            }
        }
        /// <summary>
        /// Empties the result and restarts column placement at 0. mLocation keeps its value, so a
        /// later position step still takes the matched path.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            dgvResult.Rows.Clear();
            dgvResult.Columns.Clear();
            mColNum = 0;
        }
        /// <summary>
        /// Removes rows with no content from the active grid, scanning backwards from just above
        /// the placeholder. On the result tab only null cells count as empty; on a sheet tab an
        /// empty string also counts, which covers cells the OleDb fill left as DBNull, whose text
        /// is empty. A row is removed only when the column loop reaches the last column without
        /// finding a value, so a grid with no columns loses nothing.
        /// </summary>
        private void btnAutoDel_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == 0)
            {
                for (int row = dgvResult.Rows.Count - 2; row > -1; row--)
                {
                    for (int col = 0; col < dgvResult.Columns.Count; col++)
                    {
                        if (dgvResult.Rows[row].Cells[col].Value != null  )
                        {
                            break;
                        }

                        if(col == dgvResult.Columns.Count -1)
                        {
                            dgvResult.Rows.RemoveAt(row);
                        }
                    }
                    
                }
            }
            else
            {
                for (int row = mSelectedDgv.Rows.Count - 2; row > -1; row--)
                {
                    for (int col = 0; col < mSelectedDgv.Columns.Count; col++)
                    {



                        if (mSelectedDgv.Rows[row].Cells[col].Value != null && !mSelectedDgv.Rows[row].Cells[col].Value.ToString().Equals(""))
                        {
                            break;
                        }

                        if (col == mSelectedDgv.Columns.Count - 1)
                        {
                            mSelectedDgv.Rows.RemoveAt(row);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Switching to sheet tab n points mSelectedDgv at the grid named "tabIndex" plus n and
        /// relists its columns, while switching to the result tab leaves only the blank entry.
        /// Either way every combo is reset to blank, so earlier choices are lost.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tabIndex = tabControl.SelectedIndex;
            if (tabIndex > 0)
            {
                Control[] control = this.Controls.Find("tabIndex" + tabIndex, true);
                mSelectedDgv = (QuickDataGridView)control[0];

                InitComboBox(mSelectedDgv.Columns.Count);                
            }
            else if(tabIndex == 0)
            {
                this.InitComboBox(0);
            }
           
        }

        /// <summary>
        /// On each selected row of the selected sheet grid, except the placeholder, appends the
        /// right column's text to the left column's text with an underscore between them; the right
        /// column is left unchanged. Example: "R" and "12" become "R_12", and pressing again gives
        /// "R_12_12".
        /// </summary>
        private void btnJoin_Click(object sender, EventArgs e)
        {
            int leftIndex = cboLeft.SelectedIndex - 1;
            int rightIndex = cboRight.SelectedIndex - 1;
            // Both columns must be chosen; on the result tab the combos hold only the blank.
            if (leftIndex < 0 || rightIndex < 0)
            {
                MessageBox.Show("합치기 선택을 확인해주세요.");
                return;
            }
            for (int row = 0; row < mSelectedDgv.Rows.Count - 1; row++)
            {
                if (mSelectedDgv.Rows[row].Selected)
                {
                    string leftItem = mSelectedDgv.Rows[row].Cells[leftIndex].Value.ToString();
                    string rightItem = mSelectedDgv.Rows[row].Cells[rightIndex].Value.ToString();
                     
                     
                    mSelectedDgv.Rows[row].Cells[leftIndex].Value = leftItem + "_" + rightItem;
                }

            }

        }

        private void btnPass_Click(object sender, EventArgs e)
        {
            // The relative path resolves against the process's current directory, and
            // FileMode.Create overwrites an earlier file there. The button starts hidden in the
            // designer.
            string filePath = "bom123.txt";

            FileStream FileStm = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
            // Text is written in Encoding.Default; closing the writer also closes FileStm.
            StreamWriter sw = new StreamWriter(FileStm, System.Text.Encoding.Default);


            for (int row = 0; row < dgvResult.Rows.Count - 1; row++)
            {
                string partName = dgvResult.Rows[row].Cells["부품명"].Value?.ToString();
                string location = dgvResult.Rows[row].Cells["위치"].Value?.ToString();
                string xpos = dgvResult.Rows[row].Cells["X좌표"].Value?.ToString();
                string ypos = dgvResult.Rows[row].Cells["Y좌표"].Value?.ToString();
                string angle = dgvResult.Rows[row].Cells["각도"].Value?.ToString();

                // One tab-separated line per row: part, location, X, Y and angle; an empty cell
                // (a location with no coordinates) gives an empty field. Throws if any of these
                // named columns is absent.
                sw.WriteLine(partName + "\t" + location + "\t" + xpos + "\t" + ypos + "\t" + angle );


            }
            sw.Close();
            sw.Dispose();
            MessageBox.Show("파일이 생성되었습니다.");
        }

        /// <summary>
        /// Raises DataSend once for every result row except the placeholder, passing the part name,
        /// the location, and either the Dip text or "SMD". The Dip column exists only when a split
        /// ran with a Dip column chosen; otherwise every row is sent as "SMD".
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {

                if (dgvResult.Columns.Contains("Dip") == true)
                {
                    for (int row = 0; row < dgvResult.Rows.Count - 1; row++)
                    {
                        string partName = dgvResult.Rows[row].Cells["부품명"].Value.ToString();
                        string location = dgvResult.Rows[row].Cells["위치"].Value.ToString();
                        string dip = dgvResult.Rows[row].Cells["Dip"].Value.ToString();
                        // An exception here, including one from invoking DataSend with no
                        // subscriber, ends the loop and skips the remaining rows; only the error
                        // is shown then.
                        DataSend(partName, location, dip);
                    }

                }
                else
                {
                    for (int row = 0; row < dgvResult.Rows.Count - 1; row++)
                    {
                        string partName = dgvResult.Rows[row].Cells["부품명"].Value.ToString();
                        string location = dgvResult.Rows[row].Cells["위치"].Value.ToString();
                        DataSend(partName, location, "SMD");
                    }
                }

                MessageBox.Show("완료되었습니다.");
            }
            catch (Exception)
            {
                MessageBox.Show("Excel 입력값이 없거나 프로그램에 문제가 있습니다.");
            }
        }


        /// <summary>
        /// DoubleBuffered is protected on Control, so a subclass is a way to switch it on;
        /// AddExcelSheet creates one grid of this type per sheet.
        /// </summary>
        public class QuickDataGridView : DataGridView
        {
            public QuickDataGridView() : base()
            {
                this.DoubleBuffered = true;
            }
        }

        /// <summary>
        /// One coordinate row, keyed by locID in SendResultPos. All values keep the sheet's cell
        /// text, and tb and nc stay null when those columns are not chosen.
        /// </summary>
        public class Position
        {
            public string x_Pos = null;
            public string y_Pos = null;
            public string angle = null;
            public string locID = null;
            public string tb = null;
            public string nc = null;
        }
        /// <summary>
        /// One distinct part name for NameCheckList: bfName is the name in the sheet, afName is its
        /// replacement, and bCheck decides whether SendResultName applies the replacement. Both
        /// names start equal.
        /// </summary>
        public class NameCheck
        {
            public bool bCheck = false;
            public string bfName = null;
            public string afName = null;
        }
    }
}
