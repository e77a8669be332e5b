/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Windows.Forms;

namespace CALROZA
{
    class CFile
    {
        public CFile()
        {
        }
    }
}
