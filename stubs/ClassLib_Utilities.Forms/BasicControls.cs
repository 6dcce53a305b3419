// Stand-in for ClassLib_Utilities.BasicControls (outside library): the base of the run's snap-in
// controls. A header row on top (the header label, and the tool strip on its right for the buttons a
// snap-in adds); under it the basic-control panel the snap-ins lay their controls on, holding the
// tool-bar panel at the height their designers give it. StartTimer and StopTimer are for the
// snap-ins to override.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLib_Utilities
{
    public class BasicControls : UserControl
    {
        protected Label _labelHeader;
        protected Panel _panelBasicControl;
        protected Panel _panelToolBar;
        protected ToolStrip _toolStrip;

        public BasicControls()
        {
            Panel header = new Panel { Dock = DockStyle.Top, Height = 25, BackColor = SystemColors.ControlDark };
            _labelHeader = new Label { Name = "_labelHeader", Dock = DockStyle.Fill, Text = "Header",
                TextAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
            _toolStrip = new ToolStrip { Name = "_toolStrip", Dock = DockStyle.Right, GripStyle = ToolStripGripStyle.Hidden,
                BackColor = SystemColors.ControlDark };
            _panelToolBar = new Panel { Name = "_panelToolBar", Dock = DockStyle.Top, Height = 0 };
            _panelBasicControl = new Panel { Name = "_panelBasicControl", Dock = DockStyle.Fill };
            header.Controls.Add(_labelHeader);
            header.Controls.Add(_toolStrip);
            _panelBasicControl.Controls.Add(_panelToolBar);
            Controls.Add(_panelBasicControl);
            Controls.Add(header);
        }

        [DefaultValue("Header")]
        public string Header
        {
            get { return _labelHeader.Text; }
            set { _labelHeader.Text = value; }
        }

        // Whether the snap-in offers start, stop, cancel and resize; kept as set.
        public bool ControlStart { get; set; }
        public bool ControlStop { get; set; }
        public bool ControlCancel { get; set; }
        public bool ControlResize { get; set; }

        public virtual void StartTimer()
        {
        }

        public virtual void StopTimer()
        {
        }
    }
}
