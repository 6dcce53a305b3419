// Stand-in for ClassLib_Utilities.clsColorConverter (outside library): picks what reads well on a
// background colour, from its perceived brightness (ITU-R BT.601 weights).
using System.Drawing;

namespace ClassLib_Utilities
{
    public static class clsColorConverter
    {
        /// <summary>True when the background is light, so the dark (black) button images are wanted.</summary>
        public static bool ChangeImageColor(Color background)
        {
            return 0.299 * background.R + 0.587 * background.G + 0.114 * background.B >= 128;
        }

        /// <summary>Black text on a light background, white on a dark one.</summary>
        public static Color GetForeColor(Color background)
        {
            return ChangeImageColor(background) ? Color.Black : Color.White;
        }
    }
}
