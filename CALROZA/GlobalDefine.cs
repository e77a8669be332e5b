namespace CALROZA
{
    /// <summary>
    /// Constants shared by the artwork classes.
    /// </summary>
    internal static class GlobalDefine
    {
        /// <summary>
        /// Aperture-macro primitive codes, as CMacroType.type holds them.
        /// </summary>
        public enum MacroPad
        {
            EMT_Circle = 1,
            EMT_OutlineDraw = 2,
            EMT_Polygon = 4,
            EMT_Moir = 5,
            EMT_VectorLine = 20,
            EMT_Rect = 21,
            EMT_Line = 22,
        }
    }
}
