/*
 * Drives the part editor (frmPart, titled 파트 편집) through its private click handlers, while
 * Modal.Run answers each window that opens. The constructor shows frmMain, puts one QFP44 part in
 * Global.g_PartData and three locations U1 to U3 in Global.g_ArComponent. Each test opens the
 * editor through InPart and acts on its two lists. After the editor closes, the test checks the
 * rows it read, the global part and location data, and the package geometry built for each
 * location.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CALROZA.Tests
{
    /// <summary>파트 편집 opened from frmMain, with the part picker and the package editor.</summary>
    public class PartTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, and the form isn't shown yet, so
        /// Fresh.State's disposal of open forms leaves it alone.
        /// </summary>
        readonly frmMain main = new frmMain();

        public PartTests()
        {
            Fresh.State();
            main.Show();
            Global.g_PartData.Add(new PartData { partName = "IC_QFP44", package = "QFP44", type = "LEAD", group = "QFP", subGroup = "QFP" });
            for (int i = 0; i < 3; i++)
            {
                CCoordinate cood = new CCoordinate { LocationID = "U" + (i + 1) };
                // The centres are (1, 11), (21, 11) and (41, 11).
                cood.PanelPoint(new RectangleF(20 * i, 10, 2, 2));
                Global.g_ArComponent.Add(cood);
            }
        }

        public void Dispose()
        {
            Fresh.State();
        }

        /// <summary>Opens 파트 편집 from the main window and runs the steps in it, then closes it.</summary>
        System.Collections.Generic.List<string> InPart(Action<frmPart> steps, params Action<Form>[] more)
        {
            // The editor is the first modal window. Its answer runs the steps and closes it, which
            // lets the click handler return. Windows the steps open get the answers in more, in
            // order.
            Action<Form> first = f => { steps((frmPart)f); f.Close(); };
            return Modal.Run(() => Priv.Click(main, "btnPart_Click"), new[] { first }.Concat(more).ToArray());
        }

        static ListView Parts(frmPart part) { return Priv.Get<ListView>(part, "listViewPartPkg"); }
        static ListView Locations(frmPart part) { return Priv.Get<ListView>(part, "listViewLocPart"); }

        static string[] Texts(ListViewItem item) { return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray(); }

        static void Select(ListView list, params int[] rows)
        {
            // Sets the selection to exactly these rows, clearing any others.
            foreach (ListViewItem item in list.Items) item.Selected = rows.Contains(item.Index);
        }

        static void Register(frmPart part, int partRow, params int[] locations)
        {
            Select(Parts(part), partRow);
            Select(Locations(part), locations);
            Priv.Click(part, "btnPartIn_Click");
        }

        [Fact]
        public void ListsThePartsAndTheLocations()
        {
            Global.g_ArComponent[1].Part = "R_0603";
            string[][] parts = null, locations = null;
            // Only the editor itself is shown, with no message boxes.
            Assert.Equal(new[] { "파트 편집" }, InPart(part =>
            {
                parts = Parts(part).Items.Cast<ListViewItem>().Select(Texts).ToArray();
                locations = Locations(part).Items.Cast<ListViewItem>().Select(Texts).ToArray();
            }));
            Assert.Equal(new[] { new[] { "IC_QFP44", "QFP44", "LEAD" } }, parts);
            Assert.Equal(new[] { "U1", "U2", "U3" }, locations.Select(l => l[0]));
            // The location list's second column shows the part already set on U2.
            Assert.Equal("R_0603", locations[1][1]);
        }

        [Fact]
        public void AddsAPartFromTheLibraryAndLeavesItOutOfThePickerAfterwards()
        {
            int listed = -1;
            InPart(part =>
            {
                Priv.Click(part, "btnPartAdd_Click");
                // The picker opens twice: once to add a part, and once to see what it lists
                // afterwards.
                Priv.Click(part, "btnPartAdd_Click");
            }, f =>
            {
                ListView list = Modal.All<ListView>(f).Single();
                // The picker lists six library parts, and adding U_BGA64 drops it from the list at
                // once.
                Assert.Equal(6, list.Items.Count);
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "U_BGA64").Selected = true;
                Modal.Press(f, "추가");
                Assert.Equal(5, list.Items.Count);
                Modal.Press(f, "닫기");
            }, f =>
            {
                listed = Modal.All<ListView>(f).Single().Items.Count;
                Modal.Press(f, "닫기");
            });

            // Reopened, the picker still leaves U_BGA64 out.
            Assert.Equal(5, listed);
            PartData added = Global.g_PartData.Last();
            // Package, type, group and subgroup are taken from the library entries for U_BGA64.
            Assert.Equal(new[] { "U_BGA64", "BGA64", "BGA", "BGA", "BGA" }, new[] { added.partName, added.package, added.type, added.group, added.subGroup });
        }

        [Fact]
        public void DeletesTheSelectedPart()
        {
            InPart(part =>
            {
                // With no row selected, delete removes nothing.
                Priv.Click(part, "btnPartDel_Click");
                Assert.Single(Global.g_PartData);
                Select(Parts(part), 0);
                Priv.Click(part, "btnPartDel_Click");
                Assert.Empty(Parts(part).Items);
            });
            Assert.Empty(Global.g_PartData);
        }

        [Fact]
        public void RegistersThePartToEmptySelectedLocationsAndReleasesThem()
        {
            // U2 already has a part. Registering over it keeps KEEP, because only empty locations
            // take the new part.
            Global.g_ArComponent[1].Part = "KEEP";
            string[] row = null;
            Assert.Equal(new[] { "파트 편집" }, InPart(part =>
            {
                Register(part, 0, 0, 1, 2);
                row = Texts(Locations(part).Items[2]);
            }));

            Assert.Equal(new[] { "U3", "IC_QFP44", "QFP44", "LEAD" }, row);
            CCoordinate u1 = Global.g_ArComponent[0];
            Assert.Equal(new[] { "IC_QFP44", "QFP44", "LEAD", "QFP", "QFP" }, new[] { u1.Part, u1.Package, u1.PkgType, u1.PkgGroup, u1.PkgSubGroup });
            // Registering builds the package's leads on the location: 44 for QFP44.
            Assert.Equal(44, u1.leadData.listLeadData.Count);
            // (-4, 6) is U1's centre (1, 11) less half of a 10 by 10 body.
            Assert.Equal(new PointF(-4f, 6f), u1.PanelVertexPt[0]);
            Assert.Equal("KEEP", Global.g_ArComponent[1].Part);

            InPart(part =>
            {
                Select(Locations(part), 0);
                // Releasing U1 blanks its row and part fields and drops its vertices and leads. U3
                // stays registered.
                Priv.Click(part, "btnPartOut_Click");
                row = Texts(Locations(part).Items[0]);
            });
            Assert.Equal(new[] { "U1", "", "", "" }, row);
            Assert.Equal(new[] { "", "", "" }, new[] { u1.Part, u1.Package, u1.PkgType });
            Assert.Null(u1.PanelVertexPt);
            Assert.Empty(u1.leadData.listLeadData);
            Assert.Equal("IC_QFP44", Global.g_ArComponent[2].Part);
        }

        [Fact]
        public void EditedPackageGoesToTheLibraryAndToItsLocations_CancelChangesNothing()
        {
            string[] row = null;
            Action<Form> editor = f =>
            {
                Assert.Equal("QFP44", Modal.All<TextBox>(f).Single(t => t.Name == "txtPackage").Text);
                Assert.Equal("QFP", Modal.All<TextBox>(f).Single(t => t.Name == "txtSubGroup").Text);
                Modal.All<TextBox>(f).Single(t => t.Name == "txtPackage").Text = "BGA64";
                Modal.All<TextBox>(f).Single(t => t.Name == "txtGroup").Text = "BGA";
                Modal.All<TextBox>(f).Single(t => t.Name == "txtSubGroup").Text = "BGA";
                // Save writes the edited package back to the part.
                Modal.Press(f, "Save");
            };
            InPart(part =>
            {
                // Registers U2 only, so U1 stays without a package.
                Register(part, 0, 1);
                Select(Parts(part), 0);
                Priv.Click(part, "btnPartEdit_Click");
                row = Texts(Locations(part).Items[1]);
            }, editor);

            Assert.Equal(new[] { "U2", "IC_QFP44", "BGA64", "BGA" }, row);
            PartData data = Global.g_PartData[0];
            Assert.Equal(new[] { "BGA64", "BGA", "BGA", "BGA" }, new[] { data.package, data.type, data.group, data.subGroup });
            // A new CDBControl reads the changed PkgCode, so Save reached the library file.
            Assert.Equal("BGA64", new CDBControl().GetPartList("IC_QFP44").Rows[0]["PkgCode"]);
            CCoordinate u2 = Global.g_ArComponent[1];
            Assert.Equal(new[] { "BGA64", "BGA" }, new[] { u2.Package, u2.PkgType });
            // The location is rebuilt as the new package: 64 balls and no leads. Its vertex (17,
            // 7) is the centre (21, 11) less half of an 8 by 8 body.
            Assert.Equal(64, u2.bgaData.listBallData.Count);
            Assert.Empty(u2.leadData.listLeadData);
            Assert.Equal(new PointF(17f, 7f), u2.PanelVertexPt[0]);
            Assert.Equal("", Global.g_ArComponent[0].Package);

            // Cancel in the package editor: both windows are shown, and the row and geometry stay
            // as saved.
            Assert.Equal(new[] { "파트 편집", "Package Editor" }, InPart(part =>
            {
                Select(Parts(part), 0);
                Priv.Click(part, "btnPartEdit_Click");
                row = Texts(Locations(part).Items[1]);
            }, f => Modal.Press(f, "Cancel")));
            Assert.Equal(new[] { "U2", "IC_QFP44", "BGA64", "BGA" }, row);
            Assert.Equal(new[] { "BGA64", "BGA" }, new[] { u2.Package, u2.PkgType });
            Assert.Equal(64, u2.bgaData.listBallData.Count);
        }

        [Fact]
        public void EscapeClosesTheForm()
        {
            frmPart closed = null;
            InPart(part =>
            {
                // Enter leaves the form open, and only Escape closes it.
                Priv.Call(part, "frmPart_KeyDown", part, new KeyEventArgs(Keys.Enter));
                Assert.True(part.Visible);
                Priv.Call(part, "frmPart_KeyDown", part, new KeyEventArgs(Keys.Escape));
                closed = part;
            });
            Assert.False(closed.Visible);
        }
    }
}
