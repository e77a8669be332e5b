using System.Windows.Forms;
using Microsoft.Win32;

using System.Data.SqlClient;
using WinSCP;

namespace CALROZA
{
    static public partial class Global
    {
        /// <summary>
        /// Bounds of the drawing in file units. Minimums start high and maximums at zero so the
        /// first coordinate seen replaces them.
        /// </summary>
        static public int xMin = 1000000;
        static public int yMin = 1000000;
        static public int xMax = 0;
        static public int yMax = 0;
        /// <summary>
        /// Scale from file units to screen pixels; every draw and hit-test multiplies by it.
        /// </summary>
        static public float g_Ratio = 0;

    }

}
