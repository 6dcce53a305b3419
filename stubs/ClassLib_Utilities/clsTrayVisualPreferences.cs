// Stand-in for ClassLib_Utilities.clsTrayVisualPreferences (outside library): how the sample trays
// are shown: whether the tray selector uses tabs and which colour set (A, B or C, or none) marks
// each tray's methods, with the three colours of every tray. The program's configuration saves them.
using System.Drawing;

namespace ClassLib_Utilities
{
    /// <summary>Tabs or not, and which tray colour set is in use (none, A, B or C).</summary>
    public enum TrayTabPreference
    {
        NoTabsNoColor, TabsNoColor, NoTabsColorA, TabsColorA, NoTabsColorB, TabsColorB, NoTabsColorC, TabsColorC
    }

    public class clsTrayVisualPreferences
    {
        public TrayTabPreference TabPreference { get; set; } = TrayTabPreference.NoTabsNoColor;
        public Color Tray1ColorA { get; set; } = Color.White;
        public Color Tray2ColorA { get; set; } = Color.White;
        public Color Tray3ColorA { get; set; } = Color.White;
        public Color Tray1ColorB { get; set; } = Color.White;
        public Color Tray2ColorB { get; set; } = Color.White;
        public Color Tray3ColorB { get; set; } = Color.White;
        public Color Tray1ColorC { get; set; } = Color.White;
        public Color Tray2ColorC { get; set; } = Color.White;
        public Color Tray3ColorC { get; set; } = Color.White;

        /// <summary>Each tray's colour in the set the preference names; white with no colour.</summary>
        public Color CurrentTray1Color { get { return Pick(Tray1ColorA, Tray1ColorB, Tray1ColorC); } }
        public Color CurrentTray2Color { get { return Pick(Tray2ColorA, Tray2ColorB, Tray2ColorC); } }
        public Color CurrentTray3Color { get { return Pick(Tray3ColorA, Tray3ColorB, Tray3ColorC); } }

        private Color Pick(Color a, Color b, Color c)
        {
            string pref = TabPreference.ToString();
            return pref.EndsWith("ColorA") ? a : pref.EndsWith("ColorB") ? b : pref.EndsWith("ColorC") ? c : Color.White;
        }
    }
}
