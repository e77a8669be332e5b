/*
 * Checks CDBControl's reads and writes on a component library that each test gets afresh.
 * Fresh.State points CALROZA_COMPONENT_DIR at a new empty folder, and after the first read
 * SinglePart.mdb is in it. Writes are checked by reading back through the same calls.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace CALROZA.Tests
{
    /// <summary>CDBControl's calls on the component library (made afresh from the scripts for each test).</summary>
    public class LibraryTests : IDisposable
    {
        readonly CDBControl db = new CDBControl();

        public LibraryTests()
        {
            Fresh.State();
        }

        public void Dispose()
        {
            Fresh.State();
        }

        [Fact]
        public void PartListsAndPartDataComeFromThePartTable()
        {
            DataTable all = db.GetPartList();
            Assert.Equal(new[] { "Code", "PkgCode", "PkgType" }, all.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "IC_QFP44", "R_0603", "U_BGA64", "U_BGA49_CHECKER", "U_BGA16_MAP", "J_CONN" }, all.Rows.Cast<DataRow>().Select(r => r["Code"]));
            // The library file is in the folder Fresh.State chose once the first read returns.
            Assert.True(File.Exists(Path.Combine(Environment.GetEnvironmentVariable("CALROZA_COMPONENT_DIR"), "SinglePart.mdb")));

            // The code matches regardless of case, and a single part's row carries only PkgCode
            // and PkgType.
            DataTable one = db.GetPartList("r_0603");
            Assert.Equal(new object[] { "R0603", "LEAD" }, one.Rows.Cast<DataRow>().Single().ItemArray);
            // A code with quotes and OR in it matches no row, so the argument is compared as a
            // whole value.
            Assert.Empty(db.GetPartList("R_0603' OR '1'='1").Rows);

            DataRow data = db.GetPartData("J_CONN").Rows.Cast<DataRow>().Single();
            Assert.Equal("CONN_ODD", data["PkgCode"]);
            Assert.Equal("24mm", data["Feeder"]);
        }

        [Fact]
        public void PackageDataGivesGroupOrDetailAndTypeComesFromGroupAndSubgroup()
        {
            DataTable groups = null;
            // Modal.Run records any window that opens, and a known package shows none. With true,
            // only the group and subgroup come back.
            Assert.Empty(Modal.Run(() => groups = db.GetPackageData(true, "BGA49_CHK", "BGA")));
            DataRow group = groups.Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "BGA", "Checker BGA" }, group.ItemArray);
            DataRow detail = db.GetPackageData(false, "BGA16_MAP", "BGA").Rows.Cast<DataRow>().Single();
            // With false, the full detail row comes back, and the missing-ball map is stored as
            // newline-separated lines.
            Assert.Equal("1111\n1001\n1001\n1111", detail["MissingBallInfo"]);
            Assert.True(Convert.ToBoolean(detail["MissingBall"]));

            Assert.Equal("ODD", db.GetPackageType("ODD", "Connector").Rows[0]["TYPE"]);
            // The type lookup ignores case. A group and subgroup that don't pair give no rows.
            Assert.Equal("BGA", db.GetPackageType("bga", "checker bga").Rows[0]["TYPE"]);
            Assert.Empty(db.GetPackageType("BGA", "Connector").Rows);

            DataTable missing = null;
            // An unknown type shows one window and still returns a table, just an empty one.
            Assert.Single(Modal.Run(() => missing = db.GetPackageData(true, "QFP44", "NO_TYPE")));
            Assert.Empty(missing.Rows);
        }

        [Fact]
        public void UpdateAndInsertAreSeenByTheNextRead()
        {
            db.UpdatePart("R_0603", "CONN_ODD", "ODD");
            Assert.Equal(new object[] { "CONN_ODD", "ODD" }, db.GetPartList("R_0603").Rows[0].ItemArray);
            // UpdatePart changes only the named part.
            Assert.Equal("LEAD", db.GetPartList("IC_QFP44").Rows[0]["PkgType"]);

            db.InsertPartData("C_0402", "R0603", "LEAD");
            DataRow added = db.GetPartData("C_0402").Rows.Cast<DataRow>().Single();
            // InsertPartData fills the other columns with fixed values, and the new part brings
            // the count to 7.
            Assert.Equal(new object[] { "C_0402", "R0603", "LEAD", "8mm", "Paper", 0f, 3L, "4mm", 3L }, added.ItemArray);
            Assert.Equal(7, db.GetPartList().Rows.Count);
        }
    }
}
