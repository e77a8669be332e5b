/*
 * Holds the program's shared settings and working data as mutable static fields and lists that any
 * code in the assembly can read or replace. These cover the part and package database paths, the
 * coordinate bounds of loaded Gerber data, the drawing ratio, drill-file number format flags, PCB
 * size and origins, coordinate lists and part records. No locking is shown, so concurrent access
 * needs outside coordination.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using static CALROZA.GlobalDefine;

namespace CALROZA
{
    internal class Global
    {
        #region PART/PACKAGE DB PATH
        public const string g_PartPath = @"C:\Single\Component\SinglePart.mdb";
        public const string g_PackagePath = @"C:\Single\Component\SinglePkg.mdb";
        #endregion

        #region 읽어들인 Gerber의 X,Y 범위 최소 최대값
        /// <summary>
        /// Maxima start at -1e18 and minima at 1e18, so the first compared coordinate replaces
        /// both. Until then xMin exceeds xMax, so xMax - xMin is about -2e18.
        /// </summary>
        public static float yMax = -1e18f;
        public static float xMax = -1e18f;
        public static float xMin = 1e18f;
        public static float yMin = 1e18f;
        #endregion

        #region Gerber Drawing Ratio
        /// <summary>
        /// Stays 0 until assigned, so any size scaled by it is 0 before then.
        /// </summary>
        public static float g_Ratio = 0f;
        #endregion

        #region Gerber list
        /// <summary>
        /// Untyped, so each element comes out as object and must be cast.
        /// </summary>
        public static ArrayList g_ListGerber = new ArrayList();
        #endregion

        #region Drill File Information(Number of digits before and after the decimal point)
        public static int g_XInt = 0;
        public static int g_YInt = 0;
        public static int g_XDecimal = 0;
        public static int g_YDecimal = 0;
        #endregion

        #region Drill File Information Setting
        public static bool g_bInchState = false;
        public static bool g_bSuppressionZeroState = false;
        #endregion

        #region PCB Size
        public static float g_PCBXSize = 0f;
        public static float g_PCBYSize = 0f;
        public static float g_PCBThickness = 1.6f;
        #endregion

        #region PCB ORIGIN Value
        public static float g_OriginX = 0f;
        public static float g_OriginY = 0f;
        public static float g_JobOriginX = 0f;
        public static float g_JobOriginY = 0f;
        #endregion

        #region US / EU Feducial
        public static List<CCoordinate> g_ArFiducial = new List<CCoordinate>();
        #endregion

        #region US / EU Component
        public static List<CCoordinate> g_ArComponent = new List<CCoordinate>();
        #endregion

        #region g_ArPointF
        public static List<PointF> g_ArPointF = new List<PointF>();
        #endregion

        #region ComponentList (For Update Library) 
        public static List<PartData> g_PartData = new List<PartData>();
        #endregion

        #region ComponentList (For Update Library)
        public static bool g_IsUpdate = false;
        #endregion
    }

    /// <summary>
    /// Each string field starts as "" rather than null, so a newly built record can be read or
    /// compared without null checks.
    /// </summary>
    public class PartData
    {
        public string partName = "";
        public string package = "";
        public string type = "";
        public string group = "";
        public string subGroup = "";
    }
}
