/*
 * Shows a dialog that edits a part list and assigns those parts to board locations held in the
 * global model. The constructor fills a part list from Global.g_PartData and a location list from
 * Global.g_ArComponent, and every handler then treats list row n and model entry n as the same
 * record. Adding a part opens a picker and appends a PartData entry. Assigning or editing a part
 * loads package geometry through CDBControl into the location's LEAD, BGA or ODD data, derives
 * that geometry at PanelPt and sets the outline, while releasing clears it. Assigning and
 * releasing notify subscribers through RegisterPart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CALROZA
{
    /// <summary>
    /// Holds no copy of the model; every change is written straight to the Global lists and
    /// mirrored in the two ListViews, so both must stay index-aligned for the dialog's lifetime.
    /// </summary>
    public class frmPart : Form
    {
        /// <summary>
        /// Raised for each location whose part changes. index is the location's position in
        /// Global.g_ArComponent, and partName is empty on release.
        /// </summary>
        public delegate void RegisterPartEventHandler(int index, string partName, string mountType);
        /// <summary>
        /// Invoked by btnPartIn_Click after a location's geometry is built and by btnPartOut_Click
        /// after it is cleared, once per affected location.
        /// </summary>
        public event RegisterPartEventHandler RegisterPart;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Location list, row i mirroring Global.g_ArComponent[i]; subitems 0 to 3 are location ID,
        /// part name, package and type. MultiSelect is left at its default, so several locations
        /// can be assigned or released at once.
        /// </summary>
        private System.Windows.Forms.ListView listViewLocPart;
        private System.Windows.Forms.ColumnHeader listLocID;
        private System.Windows.Forms.ColumnHeader listPart2;
        /// <summary>
        /// Part list, row n mirroring Global.g_PartData[n]; subitems 0 to 2 are part name, package
        /// and type. It is single-select.
        /// </summary>
        private System.Windows.Forms.ListView listViewPartPkg;
        private System.Windows.Forms.ColumnHeader listPart1;
        private System.Windows.Forms.ColumnHeader listPackage;
        private System.Windows.Forms.Button btnPartAdd;
        private System.Windows.Forms.Button btnPartDel;
        private System.Windows.Forms.Button btnPartIn;
        private System.Windows.Forms.Button btnPartOut;
        private System.Windows.Forms.Button btnPartEdit;
        /// <summary>
        /// Has no click handler; its DialogResult of OK closes the form when it is shown modally.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ColumnHeader listPkg2;
        private System.Windows.Forms.ColumnHeader listType;
        private System.Windows.Forms.ColumnHeader listType2;

        /// <summary>
        /// Only frmPartList_AddPart appends to this list. btnPartDel_Click removes a part from the
        /// view and the model but leaves its code here.
        /// </summary>
        List<string> listPart = new List<string>();
        /// <summary>
        /// One database helper serves every package lookup, type lookup and part update made by
        /// this form.
        /// </summary>
        CDBControl dbControl = new CDBControl();

        /// <summary>
        /// Layout must be built before loading, because LoadLocationID writes into ListViews that
        /// InitializeComponent creates.
        /// </summary>
        public frmPart()
        {
            InitializeComponent();
            // Runs once; rows added later come only from the handlers, which keep the same index
            // order.
            LoadLocationID();
        }

        /// <summary>
        /// Fills both lists from the global model in model order. Later handlers rely on list row n
        /// matching Global.g_PartData[n] and Global.g_ArComponent[n].
        /// </summary>
        private void LoadLocationID()
        {
            // Parts are added in model order, so with three entries in Global.g_PartData the view
            // holds rows 0, 1 and 2 for entries 0, 1 and 2.
            for (int n = 0; n < Global.g_PartData.Count; n++)
            {
                System.Windows.Forms.ListViewItem item = new ListViewItem(Global.g_PartData[n].partName);
                item.SubItems.Add(Global.g_PartData[n].package);
                item.SubItems.Add(Global.g_PartData[n].type);
                listViewPartPkg.Items.Add(item);
            }
            // An unassigned component is shown with whatever its Part, Package and PkgType hold,
            // so a released location shows empty cells.
            for (int i = 0; i < Global.g_ArComponent.Count; i++)
            {
                System.Windows.Forms.ListViewItem item = new ListViewItem(Global.g_ArComponent[i].LocationID);
                item.SubItems.Add(Global.g_ArComponent[i].Part);
                item.SubItems.Add(Global.g_ArComponent[i].Package);
                item.SubItems.Add(Global.g_ArComponent[i].PkgType);
                listViewLocPart.Items.Add(item);
            }
        }

        /// <summary>
        /// Applies a package swap to every location whose Package matches prePackage. Location rows
        /// in listViewLocPart share indexes with Global.g_ArComponent, so row i is updated together
        /// with component i.
        /// </summary>
        private void EditPart(string prePackage, string rePackage, string type)
        {
            // Starts empty and is replaced by each lookup inside the loop.
            DataTable dt = new DataTable();

            // i indexes both the model and listViewLocPart, so component 5 is updated together
            // with row 5.
            for (int i = 0; i < Global.g_ArComponent.Count; i++)
            {
                // The match is an exact, case-sensitive string comparison on the component's
                // current Package.
                if (Global.g_ArComponent[i].Package.Equals(prePackage))
                {
                    // Only the package and type cells change; the part name cell is kept, since
                    // the same part now points at a new package.
                    listViewLocPart.Items[i].SubItems[2].Text = rePackage;
                    listViewLocPart.Items[i].SubItems[3].Text = type;
                    // The old geometry is cleared by the component's current PkgType, before the
                    // new type's data is written, so data left from the old type is dropped even
                    // when the type changes.
                    if (Global.g_ArComponent[i].PkgType.Equals("LEAD"))
                    {
                        Global.g_ArComponent[i].leadData.Clear();
                    }
                    else if (Global.g_ArComponent[i].PkgType.Equals("BGA"))
                    {
                        Global.g_ArComponent[i].bgaData.Clear();
                    }
                    else if (Global.g_ArComponent[i].PkgType.Equals("ODD"))
                    {
                        Global.g_ArComponent[i].oddData.Clear();
                    }
                    // Package and PkgType are replaced only after the old geometry has been
                    // cleared by the previous type.
                    Global.g_ArComponent[i].Package = rePackage;
                    Global.g_ArComponent[i].PkgType = type;

                    // The lookup runs once for each matching location, so a package used at many
                    // locations is queried that many times. The Set*Data methods read Rows[0], so
                    // an empty result throws here.
                    dt = dbControl.GetPackageData(false, rePackage, type);

                    // When the type is none of LEAD, BGA or ODD, the old geometry is still cleared
                    // and Package and PkgType still change, but no new geometry or outline is
                    // built.
                    if (type.Equals("LEAD"))
                    {
                        // Order matters: sizeX and sizeY must be set before GetLeadData and
                        // SetVertexPoint read them, or the outline is built from stale or cleared
                        // sizes.
                        SetLeadData(i, dt);
                        Global.g_ArComponent[i].leadData.GetLeadData(Global.g_ArComponent[i].PanelPt);
                        Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].leadData.sizeX, Global.g_ArComponent[i].leadData.sizeY);

                    }
                    else if (type.Equals("BGA"))
                    {
                        // BGA follows the same order as LEAD: fill from the row, derive at
                        // PanelPt, then set the outline from the filled sizes.
                        SetBGAData(i, dt);
                        Global.g_ArComponent[i].bgaData.GetBGAData(Global.g_ArComponent[i].PanelPt);
                        Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].bgaData.sizeX, Global.g_ArComponent[i].bgaData.sizeY);
                    }
                    else if (type.Equals("ODD"))
                    {
                        // ODD follows the same order, reading its sizes from oddData.
                        SetODDData(i, dt);
                        Global.g_ArComponent[i].oddData.GetODDData(Global.g_ArComponent[i].PanelPt);
                        Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].oddData.sizeX, Global.g_ArComponent[i].oddData.sizeY);
                    }
                }
            }
        }


        /// <summary>
        /// Copies lead geometry from the first row of a package query. Every column must be present
        /// and convertible; a DBNull value makes Convert throw InvalidCastException.
        /// </summary>
        public void SetLeadData(int index, DataTable dt)
        {
            // Called from EditPart and btnPartIn_Click with the component index and the result of
            // GetPackageData(false, ...). Only Rows[0] is read, so any further rows are ignored.
            Global.g_ArComponent[index].leadData.sizeX = Convert.ToSingle(dt.Rows[0]["SizeX"]);
            Global.g_ArComponent[index].leadData.sizeY = Convert.ToSingle(dt.Rows[0]["SizeY"]);
            Global.g_ArComponent[index].leadData.sizeZ = Convert.ToSingle(dt.Rows[0]["SizeZ"]);

            // Lead counts go through Convert.ToInt32, which rounds a fractional value to the
            // nearest even integer, so a stored 2.5 becomes 2 and 3.5 becomes 4.
            Global.g_ArComponent[index].leadData.leftCount = Convert.ToInt32(dt.Rows[0]["LeftCount"]);
            Global.g_ArComponent[index].leadData.rightCount = Convert.ToInt32(dt.Rows[0]["RightCount"]);
            Global.g_ArComponent[index].leadData.topCount = Convert.ToInt32(dt.Rows[0]["TopCount"]);
            Global.g_ArComponent[index].leadData.botCount = Convert.ToInt32(dt.Rows[0]["BotCount"]);

            // Length, width, pitch and foot are each read for the left, right, top and bottom
            // sides in that order, sixteen floats in all.
            Global.g_ArComponent[index].leadData.leftLength = Convert.ToSingle(dt.Rows[0]["LeftLength"]);
            Global.g_ArComponent[index].leadData.rightLength = Convert.ToSingle(dt.Rows[0]["RightLength"]);
            Global.g_ArComponent[index].leadData.topLength = Convert.ToSingle(dt.Rows[0]["TopLength"]);
            Global.g_ArComponent[index].leadData.botLength = Convert.ToSingle(dt.Rows[0]["BotLength"]);

            Global.g_ArComponent[index].leadData.leftWidth = Convert.ToSingle(dt.Rows[0]["LeftWidth"]);
            Global.g_ArComponent[index].leadData.rightWidth = Convert.ToSingle(dt.Rows[0]["RightWidth"]);
            Global.g_ArComponent[index].leadData.topWidth = Convert.ToSingle(dt.Rows[0]["TopWidth"]);
            Global.g_ArComponent[index].leadData.botWidth = Convert.ToSingle(dt.Rows[0]["BotWidth"]);

            Global.g_ArComponent[index].leadData.leftPitch = Convert.ToSingle(dt.Rows[0]["LeftPitch"]);
            Global.g_ArComponent[index].leadData.rightPitch = Convert.ToSingle(dt.Rows[0]["RightPitch"]);
            Global.g_ArComponent[index].leadData.topPitch = Convert.ToSingle(dt.Rows[0]["TopPitch"]);
            Global.g_ArComponent[index].leadData.botPitch = Convert.ToSingle(dt.Rows[0]["BotPitch"]);

            Global.g_ArComponent[index].leadData.leftFoot = Convert.ToSingle(dt.Rows[0]["LeftFoot"]);
            Global.g_ArComponent[index].leadData.rightFoot = Convert.ToSingle(dt.Rows[0]["RightFoot"]);
            Global.g_ArComponent[index].leadData.topFoot = Convert.ToSingle(dt.Rows[0]["TopFoot"]);
            Global.g_ArComponent[index].leadData.botFoot = Convert.ToSingle(dt.Rows[0]["BotFoot"]);
        }

        /// <summary>
        /// Copies BGA geometry from the first row. MissingBall goes through Convert.ToBoolean, so
        /// the column must hold a boolean or a convertible value.
        /// </summary>
        public void SetBGAData(int index, DataTable dt)
        {
            // The BGA body size has three dimensions, like LEAD, while SetODDData reads only X and
            // Y.
            Global.g_ArComponent[index].bgaData.sizeX = Convert.ToSingle(dt.Rows[0]["SizeX"]);
            Global.g_ArComponent[index].bgaData.sizeY = Convert.ToSingle(dt.Rows[0]["SizeY"]);
            Global.g_ArComponent[index].bgaData.sizeZ = Convert.ToSingle(dt.Rows[0]["SizeZ"]);

            // Ball counts along X and Y; they are read from the XCount and YCount columns, whose
            // names differ from the field names.
            Global.g_ArComponent[index].bgaData.countX = Convert.ToInt32(dt.Rows[0]["XCount"]);
            Global.g_ArComponent[index].bgaData.countY = Convert.ToInt32(dt.Rows[0]["YCount"]);

            Global.g_ArComponent[index].bgaData.diameter = Convert.ToSingle(dt.Rows[0]["Diameter"]);

            // Unlike the numeric columns, this value is converted as a boolean, so a numeric
            // column holding 0 or 1 also converts to false or true.
            Global.g_ArComponent[index].bgaData.missingBall = Convert.ToBoolean(dt.Rows[0]["MissingBall"]);
            // Text columns use ToString, and DBNull.ToString yields an empty string, so these
            // three columns accept a database null where the numeric ones do not.
            Global.g_ArComponent[index].bgaData.missingBallInfo = dt.Rows[0]["MissingBallInfo"].ToString();

            Global.g_ArComponent[index].bgaData.subGroup = dt.Rows[0]["SubGroup"].ToString();
            // The pitch columns are named XPitch and YPitch, in the reverse order of the fields
            // pitchX and pitchY.
            Global.g_ArComponent[index].bgaData.pitchX = Convert.ToSingle(dt.Rows[0]["XPitch"]);
            Global.g_ArComponent[index].bgaData.pitchY = Convert.ToSingle(dt.Rows[0]["YPitch"]);
            Global.g_ArComponent[index].bgaData.leadType = dt.Rows[0]["LeadType"].ToString();

            Global.g_ArComponent[index].bgaData.holeSize = Convert.ToSingle(dt.Rows[0]["HoleSize"]);
            Global.g_ArComponent[index].bgaData.ballHeight = Convert.ToSingle(dt.Rows[0]["BallHeight"]);
        }

        /// <summary>
        /// Copies ODD geometry for four sides, each with up to four lead groups. The single
        /// LeadType column is written to all four sides.
        /// </summary>
        public void SetODDData(int index, DataTable dt)
        {
            // Only X and Y sizes are read here; oddData gets no Z size from this query.
            Global.g_ArComponent[index].oddData.sizeX = Convert.ToSingle(dt.Rows[0]["SizeX"]);
            Global.g_ArComponent[index].oddData.sizeY = Convert.ToSingle(dt.Rows[0]["SizeY"]);

            // Column names use a side prefix, L, R, T or B, then the field and the group number.
            // pitch1_2 and similar fields hold the spacing between adjacent groups.
            Global.g_ArComponent[index].oddData.leftLead.groupCount = Convert.ToInt32(dt.Rows[0]["LGroupCount"]);
            // All four count slots are read whatever groupCount says, so the row must carry every
            // numbered column even for a single-group side.
            Global.g_ArComponent[index].oddData.leftLead.count1 = Convert.ToInt32(dt.Rows[0]["LCount1"]);
            Global.g_ArComponent[index].oddData.leftLead.count2 = Convert.ToInt32(dt.Rows[0]["LCount2"]);
            Global.g_ArComponent[index].oddData.leftLead.count3 = Convert.ToInt32(dt.Rows[0]["LCount3"]);
            Global.g_ArComponent[index].oddData.leftLead.count4 = Convert.ToInt32(dt.Rows[0]["LCount4"]);

            Global.g_ArComponent[index].oddData.leftLead.length1 = Convert.ToSingle(dt.Rows[0]["LLength1"]);
            Global.g_ArComponent[index].oddData.leftLead.length2 = Convert.ToSingle(dt.Rows[0]["LLength2"]);
            Global.g_ArComponent[index].oddData.leftLead.length3 = Convert.ToSingle(dt.Rows[0]["LLength3"]);
            Global.g_ArComponent[index].oddData.leftLead.length4 = Convert.ToSingle(dt.Rows[0]["LLength4"]);

            Global.g_ArComponent[index].oddData.leftLead.width1 = Convert.ToSingle(dt.Rows[0]["LWidth1"]);
            Global.g_ArComponent[index].oddData.leftLead.width2 = Convert.ToSingle(dt.Rows[0]["LWidth2"]);
            Global.g_ArComponent[index].oddData.leftLead.width3 = Convert.ToSingle(dt.Rows[0]["LWidth3"]);
            Global.g_ArComponent[index].oddData.leftLead.width4 = Convert.ToSingle(dt.Rows[0]["LWidth4"]);

            // pitch1 to pitch4 are the spacings inside each group, while pitch1_2, pitch2_3 and
            // pitch3_4 further down hold the spacings between groups.
            Global.g_ArComponent[index].oddData.leftLead.pitch1 = Convert.ToSingle(dt.Rows[0]["LPitch1"]);
            Global.g_ArComponent[index].oddData.leftLead.pitch2 = Convert.ToSingle(dt.Rows[0]["LPitch2"]);
            Global.g_ArComponent[index].oddData.leftLead.pitch3 = Convert.ToSingle(dt.Rows[0]["LPitch3"]);
            Global.g_ArComponent[index].oddData.leftLead.pitch4 = Convert.ToSingle(dt.Rows[0]["LPitch4"]);

            Global.g_ArComponent[index].oddData.leftLead.foot1 = Convert.ToSingle(dt.Rows[0]["LFoot1"]);
            Global.g_ArComponent[index].oddData.leftLead.foot2 = Convert.ToSingle(dt.Rows[0]["LFoot2"]);
            Global.g_ArComponent[index].oddData.leftLead.foot3 = Convert.ToSingle(dt.Rows[0]["LFoot3"]);
            Global.g_ArComponent[index].oddData.leftLead.foot4 = Convert.ToSingle(dt.Rows[0]["LFoot4"]);

            Global.g_ArComponent[index].oddData.leftLead.pitch1_2 = Convert.ToSingle(dt.Rows[0]["LPitch1_2"]);
            Global.g_ArComponent[index].oddData.leftLead.pitch2_3 = Convert.ToSingle(dt.Rows[0]["LPitch2_3"]);
            Global.g_ArComponent[index].oddData.leftLead.pitch3_4 = Convert.ToSingle(dt.Rows[0]["LPitch3_4"]);
            Global.g_ArComponent[index].oddData.leftLead.leadType = dt.Rows[0]["LeadType"].ToString();

            // The right side repeats the left-side block with the R prefix, field for field.
            Global.g_ArComponent[index].oddData.rightLead.groupCount = Convert.ToInt32(dt.Rows[0]["RGroupCount"]);
            Global.g_ArComponent[index].oddData.rightLead.count1 = Convert.ToInt32(dt.Rows[0]["RCount1"]);
            Global.g_ArComponent[index].oddData.rightLead.count2 = Convert.ToInt32(dt.Rows[0]["RCount2"]);
            Global.g_ArComponent[index].oddData.rightLead.count3 = Convert.ToInt32(dt.Rows[0]["RCount3"]);
            Global.g_ArComponent[index].oddData.rightLead.count4 = Convert.ToInt32(dt.Rows[0]["RCount4"]);

            Global.g_ArComponent[index].oddData.rightLead.length1 = Convert.ToSingle(dt.Rows[0]["RLength1"]);
            Global.g_ArComponent[index].oddData.rightLead.length2 = Convert.ToSingle(dt.Rows[0]["RLength2"]);
            Global.g_ArComponent[index].oddData.rightLead.length3 = Convert.ToSingle(dt.Rows[0]["RLength3"]);
            Global.g_ArComponent[index].oddData.rightLead.length4 = Convert.ToSingle(dt.Rows[0]["RLength4"]);

            Global.g_ArComponent[index].oddData.rightLead.width1 = Convert.ToSingle(dt.Rows[0]["RWidth1"]);
            Global.g_ArComponent[index].oddData.rightLead.width2 = Convert.ToSingle(dt.Rows[0]["RWidth2"]);
            Global.g_ArComponent[index].oddData.rightLead.width3 = Convert.ToSingle(dt.Rows[0]["RWidth3"]);
            Global.g_ArComponent[index].oddData.rightLead.width4 = Convert.ToSingle(dt.Rows[0]["RWidth4"]);

            Global.g_ArComponent[index].oddData.rightLead.pitch1 = Convert.ToSingle(dt.Rows[0]["RPitch1"]);
            Global.g_ArComponent[index].oddData.rightLead.pitch2 = Convert.ToSingle(dt.Rows[0]["RPitch2"]);
            Global.g_ArComponent[index].oddData.rightLead.pitch3 = Convert.ToSingle(dt.Rows[0]["RPitch3"]);
            Global.g_ArComponent[index].oddData.rightLead.pitch4 = Convert.ToSingle(dt.Rows[0]["RPitch4"]);

            Global.g_ArComponent[index].oddData.rightLead.foot1 = Convert.ToSingle(dt.Rows[0]["RFoot1"]);
            Global.g_ArComponent[index].oddData.rightLead.foot2 = Convert.ToSingle(dt.Rows[0]["RFoot2"]);
            Global.g_ArComponent[index].oddData.rightLead.foot3 = Convert.ToSingle(dt.Rows[0]["RFoot3"]);
            Global.g_ArComponent[index].oddData.rightLead.foot4 = Convert.ToSingle(dt.Rows[0]["RFoot4"]);

            Global.g_ArComponent[index].oddData.rightLead.pitch1_2 = Convert.ToSingle(dt.Rows[0]["RPitch1_2"]);
            Global.g_ArComponent[index].oddData.rightLead.pitch2_3 = Convert.ToSingle(dt.Rows[0]["RPitch2_3"]);
            Global.g_ArComponent[index].oddData.rightLead.pitch3_4 = Convert.ToSingle(dt.Rows[0]["RPitch3_4"]);
            Global.g_ArComponent[index].oddData.rightLead.leadType = dt.Rows[0]["LeadType"].ToString();

            // The top side uses the T prefix with the same field layout.
            Global.g_ArComponent[index].oddData.topLead.groupCount = Convert.ToInt32(dt.Rows[0]["TGroupCount"]);
            Global.g_ArComponent[index].oddData.topLead.count1 = Convert.ToInt32(dt.Rows[0]["TCount1"]);
            Global.g_ArComponent[index].oddData.topLead.count2 = Convert.ToInt32(dt.Rows[0]["TCount2"]);
            Global.g_ArComponent[index].oddData.topLead.count3 = Convert.ToInt32(dt.Rows[0]["TCount3"]);
            Global.g_ArComponent[index].oddData.topLead.count4 = Convert.ToInt32(dt.Rows[0]["TCount4"]);

            Global.g_ArComponent[index].oddData.topLead.length1 = Convert.ToSingle(dt.Rows[0]["TLength1"]);
            Global.g_ArComponent[index].oddData.topLead.length2 = Convert.ToSingle(dt.Rows[0]["TLength2"]);
            Global.g_ArComponent[index].oddData.topLead.length3 = Convert.ToSingle(dt.Rows[0]["TLength3"]);
            Global.g_ArComponent[index].oddData.topLead.length4 = Convert.ToSingle(dt.Rows[0]["TLength4"]);

            Global.g_ArComponent[index].oddData.topLead.width1 = Convert.ToSingle(dt.Rows[0]["TWidth1"]);
            Global.g_ArComponent[index].oddData.topLead.width2 = Convert.ToSingle(dt.Rows[0]["TWidth2"]);
            Global.g_ArComponent[index].oddData.topLead.width3 = Convert.ToSingle(dt.Rows[0]["TWidth3"]);
            Global.g_ArComponent[index].oddData.topLead.width4 = Convert.ToSingle(dt.Rows[0]["TWidth4"]);

            Global.g_ArComponent[index].oddData.topLead.pitch1 = Convert.ToSingle(dt.Rows[0]["TPitch1"]);
            Global.g_ArComponent[index].oddData.topLead.pitch2 = Convert.ToSingle(dt.Rows[0]["TPitch2"]);
            Global.g_ArComponent[index].oddData.topLead.pitch3 = Convert.ToSingle(dt.Rows[0]["TPitch3"]);
            Global.g_ArComponent[index].oddData.topLead.pitch4 = Convert.ToSingle(dt.Rows[0]["TPitch4"]);

            Global.g_ArComponent[index].oddData.topLead.foot1 = Convert.ToSingle(dt.Rows[0]["TFoot1"]);
            Global.g_ArComponent[index].oddData.topLead.foot2 = Convert.ToSingle(dt.Rows[0]["TFoot2"]);
            Global.g_ArComponent[index].oddData.topLead.foot3 = Convert.ToSingle(dt.Rows[0]["TFoot3"]);
            Global.g_ArComponent[index].oddData.topLead.foot4 = Convert.ToSingle(dt.Rows[0]["TFoot4"]);

            Global.g_ArComponent[index].oddData.topLead.pitch1_2 = Convert.ToSingle(dt.Rows[0]["TPitch1_2"]);
            Global.g_ArComponent[index].oddData.topLead.pitch2_3 = Convert.ToSingle(dt.Rows[0]["TPitch2_3"]);
            Global.g_ArComponent[index].oddData.topLead.pitch3_4 = Convert.ToSingle(dt.Rows[0]["TPitch3_4"]);
            Global.g_ArComponent[index].oddData.topLead.leadType = dt.Rows[0]["LeadType"].ToString();

            // The bottom side uses the B prefix with the same field layout.
            Global.g_ArComponent[index].oddData.botLead.groupCount = Convert.ToInt32(dt.Rows[0]["BGroupCount"]);
            Global.g_ArComponent[index].oddData.botLead.count1 = Convert.ToInt32(dt.Rows[0]["BCount1"]);
            Global.g_ArComponent[index].oddData.botLead.count2 = Convert.ToInt32(dt.Rows[0]["BCount2"]);
            Global.g_ArComponent[index].oddData.botLead.count3 = Convert.ToInt32(dt.Rows[0]["BCount3"]);
            Global.g_ArComponent[index].oddData.botLead.count4 = Convert.ToInt32(dt.Rows[0]["BCount4"]);

            Global.g_ArComponent[index].oddData.botLead.length1 = Convert.ToSingle(dt.Rows[0]["BLength1"]);
            Global.g_ArComponent[index].oddData.botLead.length2 = Convert.ToSingle(dt.Rows[0]["BLength2"]);
            Global.g_ArComponent[index].oddData.botLead.length3 = Convert.ToSingle(dt.Rows[0]["BLength3"]);
            Global.g_ArComponent[index].oddData.botLead.length4 = Convert.ToSingle(dt.Rows[0]["BLength4"]);

            Global.g_ArComponent[index].oddData.botLead.width1 = Convert.ToSingle(dt.Rows[0]["BWidth1"]);
            Global.g_ArComponent[index].oddData.botLead.width2 = Convert.ToSingle(dt.Rows[0]["BWidth2"]);
            Global.g_ArComponent[index].oddData.botLead.width3 = Convert.ToSingle(dt.Rows[0]["BWidth3"]);
            Global.g_ArComponent[index].oddData.botLead.width4 = Convert.ToSingle(dt.Rows[0]["BWidth4"]);

            Global.g_ArComponent[index].oddData.botLead.pitch1 = Convert.ToSingle(dt.Rows[0]["BPitch1"]);
            Global.g_ArComponent[index].oddData.botLead.pitch2 = Convert.ToSingle(dt.Rows[0]["BPitch2"]);
            Global.g_ArComponent[index].oddData.botLead.pitch3 = Convert.ToSingle(dt.Rows[0]["BPitch3"]);
            Global.g_ArComponent[index].oddData.botLead.pitch4 = Convert.ToSingle(dt.Rows[0]["BPitch4"]);

            Global.g_ArComponent[index].oddData.botLead.foot1 = Convert.ToSingle(dt.Rows[0]["BFoot1"]);
            Global.g_ArComponent[index].oddData.botLead.foot2 = Convert.ToSingle(dt.Rows[0]["BFoot2"]);
            Global.g_ArComponent[index].oddData.botLead.foot3 = Convert.ToSingle(dt.Rows[0]["BFoot3"]);
            Global.g_ArComponent[index].oddData.botLead.foot4 = Convert.ToSingle(dt.Rows[0]["BFoot4"]);

            Global.g_ArComponent[index].oddData.botLead.pitch1_2 = Convert.ToSingle(dt.Rows[0]["BPitch1_2"]);
            Global.g_ArComponent[index].oddData.botLead.pitch2_3 = Convert.ToSingle(dt.Rows[0]["BPitch2_3"]);
            Global.g_ArComponent[index].oddData.botLead.pitch3_4 = Convert.ToSingle(dt.Rows[0]["BPitch3_4"]);
            Global.g_ArComponent[index].oddData.botLead.leadType = dt.Rows[0]["LeadType"].ToString();
        }

        /// <summary>
        /// Escape closes the dialog without touching the model; every change made before that has
        /// already been written to the Global lists.
        /// </summary>
        private void frmPart_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees the key even when a list has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // Changes already applied by the handlers are not undone on close.
                Close();
            }
        }

        /// <summary>
        /// Opens the part picker modally; every part the user picks while it is open arrives
        /// through frmPartList_AddPart.
        /// </summary>
        private void btnPartAdd_Click(object sender, EventArgs e)
        {
            // listPart is passed to the picker. It holds only codes added in this dialog session
            // and starts empty each time the form opens.
            frmPartList frm = new frmPartList(listPart);
            // Subscribed before ShowDialog so that picks made while the picker is open reach this
            // form.
            frm.AddPart += new frmPartList.AddPartEventHandler(frmPartList_AddPart);
            // Blocks until the picker closes; frmPartList_AddPart may run any number of times
            // during this call.
            frm.ShowDialog();
            // The handler is detached after the modal dialog returns, so the picker instance holds
            // no reference back to this form.
            frm.AddPart -= new frmPartList.AddPartEventHandler(frmPartList_AddPart);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
        }
        /// <summary>
        /// Adds a part chosen in frmPartList. When the package lookup returns no rows, group and
        /// subGroup keep their PartData defaults, and btnPartIn later copies those values to
        /// components.
        /// </summary>
        private void frmPartList_AddPart(object sender, System.EventArgs e, string code, string package, string type)
        {
            // Replaced by the lookup below; an empty result leaves group and subGroup unset.
            DataTable dt = new DataTable();
            PartData partData = new PartData();

            // The row is built before the lookup but is added to the view only after the model
            // entry, keeping both appends together.
            System.Windows.Forms.ListViewItem item = new ListViewItem(code);
            item.SubItems.Add(package);
            item.SubItems.Add(type);
            // The true argument selects a different query form from the false used when geometry
            // is loaded. Here only GROUP and SUBGROUP are read.
            dt = dbControl.GetPackageData(true, package, type);

            partData.partName = code;
            partData.package = package;
            partData.type = type;

            // This is the only lookup in the form that checks for an empty result before reading
            // Rows[0].
            if (dt.Rows.Count != 0)
            {
                partData.group = dt.Rows[0]["GROUP"].ToString();
                partData.subGroup = dt.Rows[0]["SUBGROUP"].ToString();
            }

            // The model, the view and listPart are appended in the same order, so the new part's
            // index is the same in Global.g_PartData and listViewPartPkg.
            Global.g_PartData.Add(partData);
            listViewPartPkg.Items.Add(item);
            listPart.Add(code);
        }

        /// <summary>
        /// Removes the selected part from the view and from Global.g_PartData at the same index,
        /// which keeps the two aligned. Locations already using the part keep their assignment.
        /// </summary>
        private void btnPartDel_Click(object sender, EventArgs e)
        {
            // Nothing happens when no part is selected.
            if (listViewPartPkg.SelectedIndices.Count < 1) return;

            // The view is single-select, so index 0 is the one selected part.
            int partIndex = listViewPartPkg.SelectedIndices[0];

            listViewPartPkg.Items[partIndex].Remove();
            // Both lists drop the same index, so later entries shift together; deleting row 1 of
            // three turns the old row 2 into row 1 in both the view and the model.
            Global.g_PartData.RemoveAt(partIndex);
        }

        /// <summary>
        /// Assigns the selected part to each selected location. listViewPartPkg is single-select,
        /// so SelectedIndices[0] is the only part chosen.
        /// </summary>
        private void btnPartIn_Click(object sender, EventArgs e)
        {
            // Replaced by one lookup per selected empty location.
            DataTable dt = new DataTable();

            // Requires one part and at least one location; otherwise nothing changes.
            if (listViewPartPkg.SelectedIndices.Count < 1 || listViewLocPart.SelectedIndices.Count < 1) return;

            // Loops over the model count and reads view rows by the same index, relying on the two
            // lists having equal length.
            for (int i = 0; i < Global.g_ArComponent.Count; i++)
            {
                if (listViewLocPart.Items[i].Selected)
                {
                    // The same part index is read on every pass; only the location changes.
                    int partIndex = listViewPartPkg.SelectedIndices[0];

                    // Only empty locations take a part. Locations that already hold one are
                    // skipped without a message; release them first with the release button.
                    if (Global.g_ArComponent[i].Part.Equals(""))
                    {
                        try
                        {
                            // Subitem 1 is the package and subitem 2 is the type, matching the
                            // column order built in LoadLocationID and frmPartList_AddPart.
                            dt = dbControl.GetPackageData(false, listViewPartPkg.Items[partIndex].SubItems[1].Text, listViewPartPkg.Items[partIndex].SubItems[2].Text);

                            // The type in the part row picks which geometry set is cleared and
                            // filled; the other two sets are left as they are.
                            if (listViewPartPkg.Items[partIndex].SubItems[2].Text.Equals("LEAD"))
                            {
                                // Each type repeats the same sequence: clear, fill from the row,
                                // derive geometry at PanelPt, then set the outline from sizeX and
                                // sizeY. The outline call needs the sizes filled first.
                                Global.g_ArComponent[i].leadData.Clear();
                                SetLeadData(i, dt);
                                Global.g_ArComponent[i].leadData.GetLeadData(Global.g_ArComponent[i].PanelPt);
                                Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].leadData.sizeX, Global.g_ArComponent[i].leadData.sizeY);
                                // RegisterPart is raised before Part, Package and PkgType are
                                // stored, so a handler sees the component's previous field values.
                                // With no subscriber the call throws, and the catch below shows
                                // it.
                                RegisterPart(i, listViewPartPkg.Items[partIndex].SubItems[0].Text, Global.g_ArComponent[i].MountType);
                            }
                            else if (listViewPartPkg.Items[partIndex].SubItems[2].Text.Equals("BGA"))
                            {
                                Global.g_ArComponent[i].bgaData.Clear();
                                SetBGAData(i, dt);
                                Global.g_ArComponent[i].bgaData.GetBGAData(Global.g_ArComponent[i].PanelPt);
                                Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].bgaData.sizeX, Global.g_ArComponent[i].bgaData.sizeY);
                                RegisterPart(i, listViewPartPkg.Items[partIndex].SubItems[0].Text, Global.g_ArComponent[i].MountType);
                            }
                            else if (listViewPartPkg.Items[partIndex].SubItems[2].Text.Equals("ODD"))
                            {
                                Global.g_ArComponent[i].oddData.Clear();
                                SetODDData(i, dt);
                                Global.g_ArComponent[i].oddData.GetODDData(Global.g_ArComponent[i].PanelPt);
                                Global.g_ArComponent[i].SetVertexPoint(Global.g_ArComponent[i].oddData.sizeX, Global.g_ArComponent[i].oddData.sizeY);
                                RegisterPart(i, listViewPartPkg.Items[partIndex].SubItems[0].Text, Global.g_ArComponent[i].MountType);
                            }
                            else
                            {
                                MessageBox.Show("Package Type 확인필요");
                                // An unknown type stops the whole loop, so selected locations
                                // after this one are left unassigned.
                                break;
                            }

                            // The identity fields are written only after the geometry and the
                            // event succeed, so if any step above throws, Part stays empty and the
                            // location can be assigned again.
                            Global.g_ArComponent[i].Part = listViewPartPkg.Items[partIndex].SubItems[0].Text;
                            Global.g_ArComponent[i].Package = listViewPartPkg.Items[partIndex].SubItems[1].Text;
                            Global.g_ArComponent[i].PkgType = listViewPartPkg.Items[partIndex].SubItems[2].Text;
                            // Group and subgroup come from Global.g_PartData at partIndex, which
                            // relies on that list staying index-aligned with listViewPartPkg.
                            Global.g_ArComponent[i].PkgGroup = Global.g_PartData[partIndex].group;
                            Global.g_ArComponent[i].PkgSubGroup = Global.g_PartData[partIndex].subGroup;
                            // The location row is updated to match the model, using subitems 1 to
                            // 3 for part name, package and type.
                            listViewLocPart.Items[i].SubItems[1].Text = listViewPartPkg.Items[partIndex].SubItems[0].Text;
                            listViewLocPart.Items[i].SubItems[2].Text = listViewPartPkg.Items[partIndex].SubItems[1].Text;
                            listViewLocPart.Items[i].SubItems[3].Text = listViewPartPkg.Items[partIndex].SubItems[2].Text;
                        }
                        catch (Exception ex) { MessageBox.Show(ex.ToString()); }
                    }
                }
            }
        }

        private void btnPartOut_Click(object sender, EventArgs e)
        {
            // Nothing happens when no location is selected.
            if (listViewLocPart.SelectedIndices.Count < 1) return;

            // Row i of listViewLocPart is assumed to be component i. A location counts as assigned
            // when its Part Name column is non-empty.
            for (int i = 0; i < Global.g_ArComponent.Count; i++)
            {
                // Whether a location is assigned is judged from the view's Part Name cell, not
                // from the model's Part field; unselected or empty rows are skipped.
                if (listViewLocPart.Items[i].Selected && !listViewLocPart.Items[i].SubItems[1].Text.Equals(""))
                {
                    /// Clear Data ///
                    Global.g_ArComponent[i].Part = "";
                    // Package, type, group and subgroup are all emptied, so the location matches
                    // the empty test used by btnPartIn_Click.
                    Global.g_ArComponent[i].Package = "";
                    Global.g_ArComponent[i].PkgType = "";
                    listViewLocPart.Items[i].SubItems[1].Text = "";
                    listViewLocPart.Items[i].SubItems[2].Text = "";
                    listViewLocPart.Items[i].SubItems[3].Text = "";
                    Global.g_ArComponent[i].PkgGroup = "";
                    Global.g_ArComponent[i].PkgSubGroup = "";
                    // All three geometry sets are cleared whatever the previous type was, so
                    // nothing from the released part remains.
                    Global.g_ArComponent[i].leadData.Clear();
                    Global.g_ArComponent[i].bgaData.Clear();
                    Global.g_ArComponent[i].oddData.Clear();
                    // With PanelVertexPt set to null, the released location has no outline until a
                    // part is assigned again.
                    Global.g_ArComponent[i].PanelVertexPt = null;
                    // The empty part name tells subscribers that the location was released.
                    RegisterPart(i, "", Global.g_ArComponent[i].MountType);
                    /// end ///
                }
            }
        }

        /// <summary>
        /// Opens the package editor for the selected part. On a returned choice, the part record,
        /// the database and the list row are updated, and then all locations using the old package
        /// are refreshed.
        /// </summary>
        private void btnPartEdit_Click(object sender, EventArgs e)
        {
            // Not used by this handler; the type lookup below is read inline.
            DataTable dt = new DataTable();

            // Nothing happens when no part is selected.
            if (listViewPartPkg.SelectedIndices.Count < 1) return;

            // Single-select, so index 0 is the part being edited.
            int partIndex = listViewPartPkg.SelectedIndices[0];
            string partName = listViewPartPkg.Items[partIndex].SubItems[0].Text;
            // The old package is captured before any update, because EditPart finds the affected
            // locations by this value.
            string prePackage = listViewPartPkg.Items[partIndex].SubItems[1].Text;

            // A new device object is created for each edit and used only within this click.
            DeviceDll.CDevice device = new DeviceDll.CDevice();
            // The editor is opened with the subgroup and package taken from the model entry rather
            // than from the view; a false return leaves everything unchanged.
            if (device.OpenEditDevice(Global.g_PartData[partIndex].subGroup, Global.g_PartData[partIndex].package)) // Open Package PopUp Window
            {
                string repackage = "";
                string reGroup = "";
                string reSubGrp = "";
                string retype = "";
                System.Collections.ArrayList arPackage = new System.Collections.ArrayList();

                // The returned list is read as package, group and subgroup at indexes 0 to 2.
                arPackage = device.ReturnValue();
                // An empty return means no package was chosen, and nothing is updated.
                if (arPackage.Count != 0)
                {
                    // At least three entries are read from here once the list is non-empty.
                    repackage = arPackage[0].ToString();
                    reGroup = arPackage[1].ToString();
                    reSubGrp = arPackage[2].ToString();
                    // The type is looked up from group and subgroup. An empty result throws at
                    // Rows[0].
                    retype = dbControl.GetPackageType(reGroup, reSubGrp).Rows[0]["TYPE"].ToString();

                    /// Updtae Configure ///
                    Global.g_PartData[partIndex].partName = partName;
                    // The model entry is updated first, so btnPartIn_Click reads the new group and
                    // subgroup for later assignments.
                    Global.g_PartData[partIndex].package = repackage;
                    Global.g_PartData[partIndex].type = retype;
                    Global.g_PartData[partIndex].group = reGroup;
                    Global.g_PartData[partIndex].subGroup = reSubGrp;
                    // The new package and type are written to the database under the part name, as
                    // well as to the in-memory list.
                    dbControl.UpdatePart(partName, repackage, retype);

                    // The part name cell is rewritten with the same value; only package and type
                    // actually change.
                    listViewPartPkg.Items[partIndex].SubItems[0].Text = partName;
                    listViewPartPkg.Items[partIndex].SubItems[1].Text = repackage;
                    listViewPartPkg.Items[partIndex].SubItems[2].Text = retype;
                    // Runs last, with the package captured before the edit. Even when the new
                    // package equals the old one, every matching location has its geometry
                    // reloaded and its outline rebuilt.
                    EditPart(prePackage, repackage, retype);
                }
            }
        }

        /// <summary>
        /// Standard form disposal; the child controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never created by InitializeComponent, so this branch is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called so that the base Form releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, creating both ListViews with their columns, wiring the button and
        /// KeyDown handlers, and setting KeyPreview so that Escape reaches frmPart_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPart));
            this.listViewLocPart = new System.Windows.Forms.ListView();
            this.listLocID = new System.Windows.Forms.ColumnHeader();
            this.listPart2 = new System.Windows.Forms.ColumnHeader();
            this.listPkg2 = new System.Windows.Forms.ColumnHeader();
            this.listType2 = new System.Windows.Forms.ColumnHeader();
            this.listViewPartPkg = new System.Windows.Forms.ListView();
            this.listPart1 = new System.Windows.Forms.ColumnHeader();
            this.listPackage = new System.Windows.Forms.ColumnHeader();
            this.listType = new System.Windows.Forms.ColumnHeader();
            this.btnPartAdd = new System.Windows.Forms.Button();
            this.btnPartDel = new System.Windows.Forms.Button();
            this.btnPartIn = new System.Windows.Forms.Button();
            this.btnPartOut = new System.Windows.Forms.Button();
            this.btnPartEdit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewLocPart
            // 
            this.listViewLocPart.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listLocID,
            this.listPart2,
            this.listPkg2,
            this.listType2});
            this.listViewLocPart.FullRowSelect = true;
            this.listViewLocPart.GridLines = true;
            this.listViewLocPart.HideSelection = false;
            this.listViewLocPart.Location = new System.Drawing.Point(439, 25);
            this.listViewLocPart.Name = "listViewLocPart";
            this.listViewLocPart.Size = new System.Drawing.Size(485, 290);
            this.listViewLocPart.TabIndex = 0;
            this.listViewLocPart.UseCompatibleStateImageBehavior = false;
            this.listViewLocPart.View = System.Windows.Forms.View.Details;
            // 
            // listLocID
            // 
            this.listLocID.Text = "Location ID";
            this.listLocID.Width = 120;
            // 
            // listPart2
            // 
            this.listPart2.Text = "Part Name";
            this.listPart2.Width = 120;
            // 
            // listPkg2
            // 
            this.listPkg2.Text = "Package";
            this.listPkg2.Width = 120;
            // 
            // listType2
            // 
            this.listType2.Text = "Type";
            this.listType2.Width = 120;
            // 
            // listViewPartPkg
            // 
            this.listViewPartPkg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listPart1,
            this.listPackage,
            this.listType});
            this.listViewPartPkg.FullRowSelect = true;
            this.listViewPartPkg.GridLines = true;
            this.listViewPartPkg.HideSelection = false;
            this.listViewPartPkg.Location = new System.Drawing.Point(35, 25);
            this.listViewPartPkg.MultiSelect = false;
            this.listViewPartPkg.Name = "listViewPartPkg";
            this.listViewPartPkg.Size = new System.Drawing.Size(364, 290);
            this.listViewPartPkg.TabIndex = 1;
            this.listViewPartPkg.UseCompatibleStateImageBehavior = false;
            this.listViewPartPkg.View = System.Windows.Forms.View.Details;
            // 
            // listPart1
            // 
            this.listPart1.Text = "Part Name";
            this.listPart1.Width = 120;
            // 
            // listPackage
            // 
            this.listPackage.Text = "Package";
            this.listPackage.Width = 120;
            // 
            // listType
            // 
            this.listType.Text = "Type";
            this.listType.Width = 120;
            // 
            // btnPartAdd
            // 
            this.btnPartAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPartAdd.Location = new System.Drawing.Point(955, 67);
            this.btnPartAdd.Name = "btnPartAdd";
            this.btnPartAdd.Size = new System.Drawing.Size(87, 44);
            this.btnPartAdd.TabIndex = 2;
            this.btnPartAdd.Text = "파트 추가";
            this.btnPartAdd.UseVisualStyleBackColor = true;
            this.btnPartAdd.Click += new System.EventHandler(this.btnPartAdd_Click);
            // 
            // btnPartDel
            // 
            this.btnPartDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPartDel.Location = new System.Drawing.Point(1063, 67);
            this.btnPartDel.Name = "btnPartDel";
            this.btnPartDel.Size = new System.Drawing.Size(86, 44);
            this.btnPartDel.TabIndex = 3;
            this.btnPartDel.Text = "파트 삭제";
            this.btnPartDel.UseVisualStyleBackColor = true;
            this.btnPartDel.Click += new System.EventHandler(this.btnPartDel_Click);
            // 
            // btnPartIn
            // 
            this.btnPartIn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPartIn.Location = new System.Drawing.Point(955, 139);
            this.btnPartIn.Name = "btnPartIn";
            this.btnPartIn.Size = new System.Drawing.Size(87, 44);
            this.btnPartIn.TabIndex = 4;
            this.btnPartIn.Text = "파트 등록";
            this.btnPartIn.UseVisualStyleBackColor = true;
            this.btnPartIn.Click += new System.EventHandler(this.btnPartIn_Click);
            // 
            // btnPartOut
            // 
            this.btnPartOut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPartOut.Location = new System.Drawing.Point(1063, 139);
            this.btnPartOut.Name = "btnPartOut";
            this.btnPartOut.Size = new System.Drawing.Size(86, 44);
            this.btnPartOut.TabIndex = 5;
            this.btnPartOut.Text = "파트 해제";
            this.btnPartOut.UseVisualStyleBackColor = true;
            this.btnPartOut.Click += new System.EventHandler(this.btnPartOut_Click);
            // 
            // btnPartEdit
            // 
            this.btnPartEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPartEdit.Location = new System.Drawing.Point(955, 213);
            this.btnPartEdit.Name = "btnPartEdit";
            this.btnPartEdit.Size = new System.Drawing.Size(87, 44);
            this.btnPartEdit.TabIndex = 6;
            this.btnPartEdit.Text = "패키지 수정";
            this.btnPartEdit.UseVisualStyleBackColor = true;
            this.btnPartEdit.Click += new System.EventHandler(this.btnPartEdit_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(1063, 213);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 44);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1168, 339);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPartEdit);
            this.Controls.Add(this.btnPartOut);
            this.Controls.Add(this.btnPartIn);
            this.Controls.Add(this.btnPartDel);
            this.Controls.Add(this.btnPartAdd);
            this.Controls.Add(this.listViewPartPkg);
            this.Controls.Add(this.listViewLocPart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "파트 편집";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPart_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
