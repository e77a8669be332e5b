using System.Reflection;
using System.Windows.Forms;

namespace ExcelApplication
{
    internal static class DataGridViewExtension
    {
        /// <summary>
        /// Sets the protected DoubleBuffered property of a grid that is not a QuickDataGridView.
        /// </summary>
        public static void DoubleBuffered(this DataGridView dgv, bool setting)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }
    }
}
