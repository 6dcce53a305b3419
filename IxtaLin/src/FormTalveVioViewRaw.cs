using System;
using System.IO;
using System.Windows.Forms;
using AATI.Utility.Files;
using ClassLib_Utilities;

namespace IxtaLin
{
    /// <summary>
    /// The file manager's viewer: opens a raw data file that a separation wrote (or the .db3 made
    /// from one) and plots each capillary's trace, twelve graphs a page.
    /// </summary>
    public partial class FormTalveVioViewRaw : Form
    {
        public FormTalveVioViewRaw()
        {
            InitializeComponent();
        }

        /// <summary>Reads the file and shows its traces; a file that can't be read is reported and nothing is shown.</summary>
        public void ShowFile(string fileName)
        {
            RawFile raw;
            try
            {
                raw = RawFile.Read(fileName);
            }
            catch (Exception err)
            {
                clsLog.ErrorLog("View raw", fileName + ": " + err.Message);
                MessageBox.Show("The file could not be read:\n" + fileName + "\n\n" + err.Message, Text);
                return;
            }

            int caps = raw.CapillaryLocations.Length;
            Text = "Raw data - " + Path.GetFileName(fileName);
            labInfo.Text = raw.DateCreated + " " + raw.TimeCreated + "   Device: " + raw.DeviceID + "   Capillary array: " + raw.CapArraySN +
                "   Capillaries: " + caps + "   Frames: " + raw.Frames.Count + "   Frame rate: " + raw.FrameRate + "/s";
            graphs.HistoryCapacity = Math.Max(1, raw.Frames.Count);
            graphs.Pages = (caps + 11) / 12;
            graphs.DefaultRange = new NationalInstruments.UI.Range(0, Math.Max(1, raw.Frames.Count - 1));
            for (int i = 0; i < caps; i++)
            {
                graphs.PlotItem(i + 1, raw.GetTrace(i));
            }
            Show();
        }
    }
}
