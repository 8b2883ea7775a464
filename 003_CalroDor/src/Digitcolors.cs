/*
 * Keeps a fixed palette of eight colors in a public static array.
 */
using System.Drawing;

namespace CalroDor
{
    public static class digitcolors
    {
        /// <summary>
        /// Valid indexes are 0 to 7, and every caller shares these same entries.
        /// </summary>
        public static Color[] digcol = { Color.LightSalmon, Color.LightGray, Color.Aqua, Color.LightGreen, Color.Yellow, Color.LightSteelBlue, Color.FloralWhite, Color.Khaki };
    }
}
