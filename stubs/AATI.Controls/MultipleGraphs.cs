// Stand-in for AATI.Controls.Charting.MultipleGraphs (outside chart control): a header over two tabs.
// "Group" shows one page of twelve small graphs (page selector above them), "Single" one graph with
// the item picked in its graph selector. Items are numbered from 1; item n sits on page (n-1)/12 in
// graph slot (n-1)%12. Each item keeps its own points, the newest HistoryCapacity of them:
// PlotItem replaces them (x = 0, 1, 2, ...), PlotItemAppend adds one. The graphs' X axes take
// DefaultRange; their Y axes fit the data. There is no zooming (ZoomMult stays false).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;

namespace AATI.Controls.Charting
{
    public class MultipleGraphs : UserControl
    {
        private const int PerPage = 12;
        private readonly Label header = new Label();
        private readonly TableLayoutPanel grid = new TableLayoutPanel();
        private readonly NumericUpDown page = new NumericUpDown(), item = new NumericUpDown();
        private readonly FlowLayoutPanel pageBar = new FlowLayoutPanel(), itemBar = new FlowLayoutPanel();
        private readonly List<ScatterPlot> items = new List<ScatterPlot>();
        private int pages, capacity = 1000;
        private bool orientateLR = true, graphNameVisible = true;
        private string[] pageNames = new string[0];
        private Color[] lineColors = { Color.Blue };
        private NationalInstruments.UI.Range defaultRange = new NationalInstruments.UI.Range(0, 10);

        public readonly TabPage _tabPageGroup = new TabPage("Group"), _tabPageSingle = new TabPage("Single");
        public readonly Label _LabelPage = new Label { Text = "Page Selector" }, _LabelGraph = new Label { Text = "Graph Selector" };
        public readonly Graph _graphSingle = NewGraph("Single");

        public MultipleGraphs()
        {
            Graphs = new Graph[PerPage];
            for (int i = 0; i < PerPage; i++) Graphs[i] = NewGraph("");
            header.Dock = DockStyle.Top;
            header.TextAlign = ContentAlignment.MiddleLeft;
            header.ImageAlign = ContentAlignment.MiddleLeft;
            header.Text = "Multiple Graphs";
            grid.Dock = DockStyle.Fill;
            grid.ColumnCount = 4;
            grid.RowCount = PerPage / 4;
            for (int i = 0; i < grid.ColumnCount; i++) grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / grid.ColumnCount));
            for (int i = 0; i < grid.RowCount; i++) grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / grid.RowCount));
            foreach (Control c in new Control[] { page, item }) { c.Width = 60; ((NumericUpDown)c).Minimum = 1; }
            foreach (Label l in new[] { _LabelPage, _LabelGraph }) { l.AutoSize = true; l.Margin = new Padding(3, 6, 3, 0); }
            foreach (FlowLayoutPanel b in new[] { pageBar, itemBar }) { b.Dock = DockStyle.Top; b.Height = 28; }
            pageBar.Controls.AddRange(new Control[] { _LabelPage, page });
            itemBar.Controls.AddRange(new Control[] { _LabelGraph, item });
            page.ValueChanged += delegate { ShowPage(); };
            item.ValueChanged += delegate { ShowItem(); };
            _tabPageGroup.Controls.Add(grid);
            _tabPageGroup.Controls.Add(pageBar);
            _tabPageSingle.Controls.Add(_graphSingle);
            _tabPageSingle.Controls.Add(itemBar);
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(_tabPageGroup);
            tabs.TabPages.Add(_tabPageSingle);
            Controls.Add(tabs);
            Controls.Add(header);
            LayoutGrid();
            Pages = 1;
        }

        /// <summary>The twelve graphs of the group page.</summary>
        public Graph[] Graphs { get; private set; }
        public Graph Single { get { return _graphSingle; } }

        /// <summary>Number of pages of twelve items.</summary>
        public int Pages
        {
            get { return pages; }
            set
            {
                pages = Math.Max(1, value);
                while (items.Count < pages * PerPage)
                {
                    ScatterPlot p = new ScatterPlot();
                    p.HistoryCapacity = capacity;
                    p.LineColor = lineColors.Length > 0 ? lineColors[items.Count % lineColors.Length] : Color.Blue;
                    items.Add(p);
                }
                if (items.Count > pages * PerPage) items.RemoveRange(pages * PerPage, items.Count - pages * PerPage);
                page.Maximum = pages;
                item.Maximum = pages * PerPage;
                ShowPage();
                ShowItem();
            }
        }

        public string[] PageNames { get { return pageNames; } set { pageNames = value ?? new string[0]; ShowPage(); } }
        public bool GraphNameVisible { get { return graphNameVisible; } set { graphNameVisible = value; ShowPage(); } }
        /// <summary>True: the group page's graphs run left to right, row by row; false: top to bottom.</summary>
        public bool OrientateLR { get { return orientateLR; } set { orientateLR = value; LayoutGrid(); } }
        public bool GraphSelectorVisible { get { return itemBar.Visible; } set { itemBar.Visible = value; } }
        public bool PageSelectorVisible { get { return pageBar.Visible; } set { pageBar.Visible = value; } }
        public bool ShowGraphNavigators { get; set; }
        public bool ShowPageNavigators { get; set; }
        public Color[] SelectionColors { get; set; }
        /// <summary>This stand-in does not zoom.</summary>
        public bool ZoomMult { get { return false; } }

        public string Header { get { return header.Text; } set { header.Text = value; } }
        public Color HeaderBackColor { get { return header.BackColor; } set { header.BackColor = value; } }
        public Color HeaderForeColor { get { return header.ForeColor; } set { header.ForeColor = value; } }
        public Image HeaderImage { get { return header.Image; } set { header.Image = value; } }
        public Color HeaderSelectionColor { get; set; }
        public bool HeaderVisible { get { return header.Visible; } set { header.Visible = value; } }

        /// <summary>How many points each item keeps.</summary>
        public int HistoryCapacity
        {
            get { return capacity; }
            set
            {
                capacity = value;
                foreach (ScatterPlot p in items) p.HistoryCapacity = value;
            }
        }

        /// <summary>Line colors of the items, in turn.</summary>
        public Color[] LineColors
        {
            get { return lineColors; }
            set
            {
                lineColors = value ?? new Color[0];
                for (int i = 0; i < items.Count && lineColors.Length > 0; i++) items[i].LineColor = lineColors[i % lineColors.Length];
            }
        }

        /// <summary>X range of every graph.</summary>
        public NationalInstruments.UI.Range DefaultRange
        {
            get { return defaultRange; }
            set
            {
                defaultRange = value;
                foreach (Graph g in Graphs) g.XAxes[0].Range = value;
                _graphSingle.XAxes[0].Range = value;
            }
        }

        /// <summary>Replaces the points of item n (from 1) with y, at x = 0, 1, 2, ...</summary>
        public void PlotItem(int n, double[] y)
        {
            if (n < 1 || n > items.Count) return;
            double[] x = new double[y.Length];
            for (int i = 0; i < x.Length; i++) x[i] = i;
            items[n - 1].PlotXY(x, y);
        }

        /// <summary>Adds the point (x, y) to item n (from 1).</summary>
        public void PlotItemAppend(int n, double x, double y)
        {
            if (n >= 1 && n <= items.Count) items[n - 1].PlotXYAppend(x, y);
        }

        private static Graph NewGraph(string caption)
        {
            Graph g = new Graph { Dock = DockStyle.Fill, BackColor = Color.White, Caption = caption, PlotAreaBorder = Border.SolidBlack };
            g.XAxes.Add(new XAxis { Range = new NationalInstruments.UI.Range(0, 10) });
            g.YAxes.Add(new YAxis { Mode = AxisMode.AutoScaleEveryChange });
            return g;
        }

        private void LayoutGrid()
        {
            grid.SuspendLayout();
            grid.Controls.Clear();
            for (int i = 0; i < PerPage; i++)
            {
                int col = orientateLR ? i % grid.ColumnCount : i / grid.RowCount;
                int row = orientateLR ? i / grid.ColumnCount : i % grid.RowCount;
                grid.Controls.Add(Graphs[i], col, row);
            }
            grid.ResumeLayout();
        }

        /// <summary>Puts the items of the selected page into the twelve graphs, named page name + slot.</summary>
        private void ShowPage()
        {
            int first = (Math.Max(1, (int)page.Value) - 1) * PerPage;
            string name = first / PerPage < pageNames.Length ? pageNames[first / PerPage] : "";
            for (int i = 0; i < PerPage; i++)
            {
                Graph g = Graphs[i];
                g.Caption = name + (i + 1);
                g.CaptionVisible = graphNameVisible;
                g.Plots.Clear();
                if (first + i < items.Count) g.Plots.Add(items[first + i]);
            }
        }

        private void ShowItem()
        {
            _graphSingle.Plots.Clear();
            int n = Math.Max(1, (int)item.Value) - 1;
            if (n < items.Count) _graphSingle.Plots.Add(items[n]);
        }
    }
}
