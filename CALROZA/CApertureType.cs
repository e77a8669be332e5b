/*
 * Plain data record holding a type string, two sizes, a diameter, two names and a macro flag.
 */
namespace CALROZA
{
    internal class CApertureType
    {
        public string type = string.Empty;
        public float xSize;
        public float ySize;
        public bool bMacro;
        /// <summary>
        /// Positive infinity marks a diameter that was never set.
        /// </summary>
        public float diameter = float.PositiveInfinity;
        public string name = string.Empty;
        public string macroname = string.Empty;

        public CApertureType()
        {
        }
    }
}
