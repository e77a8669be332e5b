/*
 * Reads and writes part and package records in two Jet databases through OLE DB, and shows any
 * error in a message box instead of throwing it. Each public method builds SQL with ? placeholders
 * and opens a new connection to Global.g_PartPath or Global.g_PackagePath. It then passes the
 * query and values to GetDataTable, which runs it and closes the connection. The connection,
 * command and adapter fields are shared between calls, so OpenDB must run before each
 * GetDataTable.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace CALROZA
{
    class CDBControl
    {
        /// <summary>
        /// Replaced on every OpenDB call and closed at the end of every GetDataTable call. The
        /// command and adapter are also rebuilt for each query.
        /// </summary>
        private OleDbConnection oleConn;
        private OleDbCommand oleComm;
        private OleDbDataAdapter oleAdapter;

        public CDBControl()
        {

        }
        /// <summary>
        /// A failure to open the file is shown to the user and swallowed, so callers go on to
        /// GetDataTable either way.
        /// </summary>
        private void OpenDB(string dbPath)
        {
            try
            {
                oleConn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0; Data Source=" + dbPath);
                oleConn.Open();
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message);
            }
        }
        /// <summary>
        /// Parameters are bound in order to the ? placeholders, because OLE DB ignores the names. A
        /// null value is sent as an empty string. The connection is closed whatever happens, and any
        /// failure returns an empty table.
        /// </summary>
        private System.Data.DataTable GetDataTable(String strQuery, params object[] values)
        {
            System.Data.DataTable dtb = new System.Data.DataTable();
            try
            {
                oleComm = new OleDbCommand(strQuery, oleConn);
                foreach (object value in values)
                {
                    oleComm.Parameters.AddWithValue("?", value ?? "");
                }
                oleAdapter = new OleDbDataAdapter(oleComm);
                oleAdapter.Fill(dtb);
                oleAdapter.Dispose();
                oleComm.Dispose();
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message);
            }
            finally
            {
                oleConn.Close();
            }

            return dtb;
        }
        public System.Data.DataTable GetPartList()
        {
            string sql = "SELECT Code, PkgCode, PkgType From PART";

            OpenDB(Global.g_PartPath);

            return GetDataTable(sql);
        }
        public System.Data.DataTable GetPartList(String part)
        {
            // The part code is bound to the ? placeholder rather than joined into the SQL text.
            String sql = "SELECT PkgCode, PkgType From PART Where `CODE` = ?";

            OpenDB(Global.g_PartPath);

            return GetDataTable(sql, part);
        }
        public System.Data.DataTable GetPackageData(bool bGroup, string strCode, string strType)
        {
            String sql = "";
            // A table name cannot be a bound parameter, so strType goes inside square brackets
            // after any ] that would close them early is removed. A null type becomes an empty
            // name.
            string table = (strType ?? "").Replace("]", "");

            // With bGroup set, only the GROUP and SUBGROUP columns of the matching row are read;
            // otherwise every column is read.
            if (bGroup)
            {
                sql = "SELECT `GROUP`, `SUBGROUP` From [" + table +
                "] Where `CODE` = ?";
            }
            else
            {
                sql = "SELECT * From [" + table +
                "] Where `CODE` = ?";
            }

            OpenDB(Global.g_PackagePath);

            return GetDataTable(sql, strCode);
        }
        public System.Data.DataTable GetPartData(String partName)
        {
            String sql = "SELECT * From [PART] Where `Code` = ?";

            OpenDB(Global.g_PartPath);

            return GetDataTable(sql, partName);
        }
        public System.Data.DataTable GetPackageType(String group, String subGroup)
        {
            String sql = "SELECT TYPE From [GROUP] Where `GROUP` = ? AND `SUBGROUP` = ?";

            OpenDB(Global.g_PackagePath);

            return GetDataTable(sql, group, subGroup);
        }
        public void UpdatePart(string part, String package, String type)
        {
            String sql = "";
            sql = "UPDATE [PART] Set `PkgCode` = ?,";
            sql = sql + "`PkgType` = ? ";
            sql = sql + " Where Code = ?";

            OpenDB(Global.g_PartPath);

            // The UPDATE runs through the adapter's Fill, which executes the command, and the
            // empty result table is discarded. The argument order matches the placeholders:
            // package, type, then part.
            GetDataTable(sql, package, type, part);
        }
        public void InsertPartData(string partName, String package, String type)
        {
            String sql = "INSERT INTO [PART](`Code`, `PkgCode`, `PkgType`, `Feeder`, `Reel`, `PickAngle`, `Pick_Delay`, `FeederIndexPitch`, `PickRetry`) ";
            sql = sql + "VALUES(?,";
            sql = sql + "?,";
            sql = sql + "?,";
            // Only the code and package columns come from the caller. The other columns get fixed
            // literal values in the statement.
            sql = sql + "'8mm',";
            sql = sql + "'Paper',";
            sql = sql + "0,";
            sql = sql + "3,";
            sql = sql + "'4mm',";
            sql = sql + "3)";

            OpenDB(Global.g_PartPath);

            GetDataTable(sql, partName, package, type);
        }
    }
}
