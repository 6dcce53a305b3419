/*
 * Draws an 8 x 12 well grid in a PictureBox and tracks the chosen tray (from the selected tab),
 * row, column and a set of highlighted rows. It raises events when the user picks a vial, picks a
 * whole tray, clears the selection or leaves the name box. The constructor adds one context-menu
 * item per TabPref value; clicking one stores it in the nested VisualPreferences, and
 * ApplyPreferences then sets the tab look and the check marks and repaints. Painting, the colour
 * menu and currentSelColor all take colours from VisualPreferences.TrayColor. Mouse hits and
 * painting share GridBounds, so a clicked cell is the cell that was drawn there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLib_Utilities;
using TabPref = ClassLib_Utilities.TrayTabPreference;

namespace IxtaLin
{
    /// <summary>
    /// Picks a sample tray, a row (A..H) and a vial (1..12) on a drawn 8 x 12 tray, and holds the
    /// tray's name. Rows are selected with a click (several with Ctrl+click); the tray button selects
    /// the whole tray. Its context menu sets the visual preferences: tray tabs and the tray colours
    /// (schemes A, B and C) that the queued methods take.
    /// </summary>
    public partial class CtrlSelectSample3 : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Only SetTrayCount changes this, clamping it to 1..3; it starts at 3, matching the three
        /// tabs the designer adds.
        /// </summary>
        private short trayCount = 3;
        /// <summary>
        /// Tray, row and column are 1-based; row and column are 0 after the whole-tray button.
        /// </summary>
        private short selTray = 1;
        private short selRow = 1;
        private short selCol = 1;
        /// <summary>
        /// Index 0 is row A; painting shades every true entry, independently of selRow.
        /// </summary>
        private readonly bool[] selectedRows = new bool[8];
        private readonly VisualPreferences prefs = new VisualPreferences();

        public event EventHandler SampleSelected;
        public event EventHandler TraySelected;
        public event EventHandler TrayVialSelected;
        public event EventHandler ClearedSelection;
        public event EventHandler TrayNameExited;
        public event PropertyChangedEventHandler PropertyChanged;

        public CtrlSelectSample3()
        {
            InitializeComponent();
            // Row A starts highlighted so the shading agrees with the initial selRow of 1.
            selectedRows[0] = true;
            foreach (TabPref p in Enum.GetValues(typeof(TabPref)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(p.ToString());
                item.Tag = p;
                item.Click += new EventHandler(menuPref_Click);
                // Inserting at the separator's current index puts the items above it in enum
                // order, leaving the colour item last.
                menuPrefs.Items.Insert(menuPrefs.Items.IndexOf(sepColors), item);
            }
            ApplyPreferences();
        }

        /// <summary>The rows highlighted for the next run (index 0 is row A).</summary>
        public bool[] SelectedRows
        {
            // Returns the field's array itself, so a caller's changes show at the next repaint.
            get { return selectedRows; }
        }

        public short SelTray
        {
            get { return selTray; }
        }

        /// <summary>Selected row, 1..8 (0 when a whole tray is selected).</summary>
        public short SelRow
        {
            get { return selRow; }
            // Repaints but raises no event and leaves selectedRows as they are.
            set { selRow = value; picWells.Invalidate(); }
        }

        public char SelRowAH
        {
            // For example, selRow 3 gives 'C'; 0 after a whole-tray selection gives a space.
            get { return ((selRow >= 1) && (selRow <= 8)) ? (char)('A' + selRow - 1) : ' '; }
        }

        public short SelCol
        {
            get { return selCol; }
        }

        public string TrayName
        {
            get { return textTrayName.Text; }
            set { textTrayName.Text = value; }
        }

        /// <summary>The colour methods from the selected tray take.</summary>
        public Color currentSelColor
        {
            // White when the preference is a NoColor one, since TrayColor has no scheme then.
            get { return prefs.TrayColor(selTray); }
        }

        public TabPref CurrentTabPreferences
        {
            get { return prefs.TabPreference; }
        }

        public VisualPreferences CurrentVisualPreferences
        {
            get { return prefs; }
        }

        public static string GetStringFromTrayVisualPreferences(TabPref pref)
        {
            return pref.ToString();
        }

        public static TabPref GetTrayVisualPreferencesFromString(string text)
        {
            TabPref pref;
            // Parsing ignores case; on failure pref keeps default(TabPref), the enum's zero value.
            Enum.TryParse(text, true, out pref);
            return pref;
        }

        /// <summary>Takes the saved preferences (C_Config.TrayVisualPrefs).</summary>
        public void SetVisualPreferences(clsTrayVisualPreferences p)
        {
            // A null argument leaves the current preferences untouched.
            if (p != null)
            {
                prefs.TabPreference = p.TabPreference;
                prefs.Tray1ColorA = p.Tray1ColorA;
                prefs.Tray1ColorB = p.Tray1ColorB;
                prefs.Tray1ColorC = p.Tray1ColorC;
                prefs.Tray2ColorA = p.Tray2ColorA;
                prefs.Tray2ColorB = p.Tray2ColorB;
                prefs.Tray2ColorC = p.Tray2ColorC;
                prefs.Tray3ColorA = p.Tray3ColorA;
                prefs.Tray3ColorB = p.Tray3ColorB;
                prefs.Tray3ColorC = p.Tray3ColorC;
                ApplyPreferences();
            }
        }

        public void SetTrayCount(short count)
        {
            trayCount = (short)Math.Max(1, Math.Min(3, (int)count));
            while (tabTrays.TabPages.Count > trayCount)
            {
                tabTrays.TabPages.RemoveAt(tabTrays.TabPages.Count - 1);
            }
            while (tabTrays.TabPages.Count < trayCount)
            {
                tabTrays.TabPages.Add("Tray " + (tabTrays.TabPages.Count + 1));
            }
        }

        /// <summary>Selects a vial without raising events.</summary>
        public void Select(int row, int col)
        {
            // No range check; values outside 1..8 or 1..12 simply leave no well highlighted when
            // painted.
            selRow = (short)row;
            selCol = (short)col;
            picWells.Invalidate();
        }

        /// <summary>Selects a row (1..8) without raising events.</summary>
        public void SelectRow(short row)
        {
            selRow = row;
            picWells.Invalidate();
        }

        public void SelectCol(short col)
        {
            selCol = col;
            picWells.Invalidate();
        }

        private void ApplyPreferences()
        {
            // Preferences whose name starts with "Tabs" get normal tabs; all others get flat
            // buttons.
            tabTrays.Appearance = prefs.ShowTabs ? TabAppearance.Normal : TabAppearance.FlatButtons;
            foreach (ToolStripItem item in menuPrefs.Items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                // The Tag test skips the separator and the colour item, which carry no TabPref.
                if ((menuItem != null) && (menuItem.Tag is TabPref))
                {
                    // Equals on the boxed tag compares enum values, so exactly the matching item
                    // is checked.
                    menuItem.Checked = prefs.TabPreference.Equals(menuItem.Tag);
                }
            }
            picWells.Invalidate();
        }

        private void OnPropertyChanged(string name)
        {
            // Rechecks the menu and repaints before listeners are told of the change.
            ApplyPreferences();
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void menuPref_Click(object sender, EventArgs e)
        {
            prefs.TabPreference = (TabPref)((ToolStripItem)sender).Tag;
            OnPropertyChanged("TabPreference");
        }

        private void menuTrayColor_Click(object sender, EventArgs e)
        {
            // Under a NoColor preference the dialog opens on White, and SetTrayColor stores
            // nothing, because its switch has no case for the blank scheme.
            colorDialog1.Color = prefs.TrayColor(selTray);
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                prefs.SetTrayColor(selTray, colorDialog1.Color);
                // The property name carries the tray number, for example "Tray2Color".
                OnPropertyChanged("Tray" + selTray + "Color");
            }
        }

        private void tabTrays_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab index 0 is tray 1.
            selTray = (short)(tabTrays.SelectedIndex + 1);
            picWells.Invalidate();
            Raise(TraySelected);
        }

        private void btnTrayVial_Click(object sender, EventArgs e)
        {
            // Clearing every highlight and zeroing row and column means no well or row is drawn as
            // selected, and SelRowAH gives a blank.
            Array.Clear(selectedRows, 0, selectedRows.Length);
            selRow = 0;
            selCol = 0;
            picWells.Invalidate();
            Raise(TrayVialSelected);
        }

        private void textTrayName_Leave(object sender, EventArgs e)
        {
            Raise(TrayNameExited);
        }

        private void textTrayName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the grid, which makes the box raise Leave and so
            // TrayNameExited; Handled keeps the carriage return out of the text.
            if (e.KeyChar == '\r')
            {
                picWells.Focus();
                e.Handled = true;
            }
        }

        /// <summary>Well grid: a margin for the row letters and column numbers, then square cells.</summary>
        private Rectangle GridBounds(out int cell)
        {
            // The cell is the smaller of the width budget (12 columns after a 20 px allowance) and
            // the height budget (8 rows after 16 px), but at least 4. For a 420 x 208 box:
            // min(400/12 = 33, 192/8 = 24) = 24, giving a 288 x 192 grid at (18, 14).
            cell = Math.Max(4, Math.Min((picWells.Width - 20) / 12, (picWells.Height - 16) / 8));
            return new Rectangle(18, 14, cell * 12, cell * 8);
        }

        private void picWells_MouseDown(object sender, MouseEventArgs e)
        {
            int cell;
            Rectangle grid = GridBounds(out cell);
            // Clicks above, below or right of the grid are ignored; a click in the left letter
            // margin still counts.
            if ((e.Y < grid.Top) || (e.Y >= grid.Bottom) || (e.X >= grid.Right))
            {
                return;
            }
            // With cell 24, a click at (100, 70) gives row (70 - 14) / 24 + 1 = 3 and column (100
            // - 18) / 24 + 1 = 4; a click left of the grid is taken as column 1.
            short row = (short)((e.Y - grid.Top) / cell + 1);
            short col = (short)((e.X < grid.Left) ? 1 : (e.X - grid.Left) / cell + 1);

            if ((ModifierKeys & Keys.Control) != 0)
            {
                // Ctrl+click toggles that row's highlight without touching the others.
                selectedRows[row - 1] = !selectedRows[row - 1];
                if (!selectedRows[row - 1])
                {
                    int next = Array.IndexOf(selectedRows, true);
                    if (next < 0)
                    {
                        // With no row left highlighted, the row becomes 0 while selCol keeps its
                        // last value, and ClearedSelection is raised instead of SampleSelected.
                        selRow = 0;
                        picWells.Invalidate();
                        Raise(ClearedSelection);
                        return;
                    }
                    // For example, with rows A and D highlighted, Ctrl+clicking D moves the
                    // selection to row A (index 0 + 1) in the clicked column.
                    row = (short)(next + 1);
                }
            }
            else
            {
                // A plain click leaves only the clicked row highlighted.
                Array.Clear(selectedRows, 0, selectedRows.Length);
                selectedRows[row - 1] = true;
            }
            selRow = row;
            selCol = col;
            picWells.Invalidate();
            Raise(SampleSelected);
        }

        private void picWells_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int cell;
            Rectangle grid = GridBounds(out cell);
            Color trayColor = prefs.TrayColor(selTray);

            // The tray colour fills the grid behind the wells; highlighted rows get a translucent
            // (alpha 90) highlight over it.
            using (SolidBrush back = new SolidBrush(trayColor))
            using (SolidBrush rowBrush = new SolidBrush(Color.FromArgb(90, SystemColors.Highlight)))
            {
                g.FillRectangle(back, grid);
                for (int r = 0; r < 8; r++)
                {
                    if (selectedRows[r])
                    {
                        g.FillRectangle(rowBrush, grid.Left, grid.Top + r * cell, grid.Width, cell);
                    }
                    // Row letters are drawn at x = 2 inside the 18 px margin, centred on their
                    // row.
                    g.DrawString(((char)('A' + r)).ToString(), Font, Brushes.Black, 2, grid.Top + r * cell + (cell - Font.Height) / 2);
                }
            }
            for (int c = 0; c < 12; c++)
            {
                // Column numbers sit at y = 0 in the 14 px top margin.
                g.DrawString((c + 1).ToString(), Font, Brushes.Black, grid.Left + c * cell, 0);
            }
            for (int r = 0; r < 8; r++)
            {
                for (int c = 0; c < 12; c++)
                {
                    // Each well is inset 2 px per side; at the minimum cell of 4 its size is 0.
                    Rectangle well = new Rectangle(grid.Left + c * cell + 2, grid.Top + r * cell + 2, cell - 4, cell - 4);
                    // At most one well is filled with the highlight colour; with row or column 0
                    // none is.
                    if ((r == selRow - 1) && (c == selCol - 1))
                    {
                        g.FillEllipse(SystemBrushes.Highlight, well);
                    }
                    else
                    {
                        g.FillEllipse(Brushes.White, well);
                    }
                    g.DrawEllipse(Pens.Gray, well);
                }
            }
            g.DrawRectangle(Pens.Gray, grid);
        }

        private void picWells_Resize(object sender, EventArgs e)
        {
            // Cell size depends on the box size, so every resize needs a full repaint.
            picWells.Invalidate();
        }

        /// <summary>
        /// The tray preferences with the colours in use: a preference named "...NoColor" leaves the
        /// trays uncoloured, one ending in B or C uses that colour scheme, any other one scheme A.
        /// A name starting with "Tabs" shows the trays as tabs.
        /// </summary>
        public class VisualPreferences : clsTrayVisualPreferences
        {
            public bool ShowTabs
            {
                get { return TabPreference.ToString().StartsWith("Tabs", StringComparison.OrdinalIgnoreCase); }
            }

            private char Scheme
            {
                get
                {
                    // For example, a name ending in "C" gives scheme 'C', any name ending in
                    // "NoColor" gives a blank, and a name ending in any other letter besides B or
                    // C gives 'A'.
                    string name = TabPreference.ToString();
                    if (name.EndsWith("NoColor", StringComparison.OrdinalIgnoreCase))
                    {
                        return ' ';
                    }
                    char last = char.ToUpper(name[name.Length - 1]);
                    return ((last == 'B') || (last == 'C')) ? last : 'A';
                }
            }

            public Color CurrentTray1Color
            {
                get { return TrayColor(1); }
            }

            public Color CurrentTray2Color
            {
                get { return TrayColor(2); }
            }

            public Color CurrentTray3Color
            {
                get { return TrayColor(3); }
            }

            public Color TrayColor(int tray)
            {
                switch (Scheme)
                {
                    case 'A':
                        // Any tray number other than 1 or 2, such as 0 or 4, gets tray 3's colour.
                        return (tray == 1) ? Tray1ColorA : (tray == 2) ? Tray2ColorA : Tray3ColorA;
                    case 'B':
                        return (tray == 1) ? Tray1ColorB : (tray == 2) ? Tray2ColorB : Tray3ColorB;
                    case 'C':
                        return (tray == 1) ? Tray1ColorC : (tray == 2) ? Tray2ColorC : Tray3ColorC;
                }
                // Reached only for the blank NoColor scheme.
                return Color.White;
            }

            public void SetTrayColor(int tray, Color color)
            {
                // The key joins scheme letter and tray number, for example 'B' and 2 give "B2"; a
                // blank scheme or a tray outside 1..3 matches no case and changes nothing.
                switch (Scheme.ToString() + tray)
                {
                    case "B1": Tray1ColorB = color; break;
                    case "B2": Tray2ColorB = color; break;
                    case "B3": Tray3ColorB = color; break;
                    case "C1": Tray1ColorC = color; break;
                    case "C2": Tray2ColorC = color; break;
                    case "C3": Tray3ColorC = color; break;
                    case "A1": Tray1ColorA = color; break;
                    case "A2": Tray2ColorA = color; break;
                    case "A3": Tray3ColorA = color; break;
                }
            }
        }
    }
}
