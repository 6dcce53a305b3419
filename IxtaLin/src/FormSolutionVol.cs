// FormSolutionVol: the solution levels the solution check compares: what is left of gel 1, gel 2
// and the conditioning solution, and what the waste bottle holds, in mL, with the gel names; saved
// through C_Config.WriteVolumes.
using System;
using System.Windows.Forms;
using ClassLib_Utilities;

namespace IxtaLin
{
    public partial class FormSolutionVol : Form
    {
        private NumericUpDown[] nums;
        private Button[] buttons;

        public FormSolutionVol()
        {
            InitializeComponent();
            nums = new NumericUpDown[] { numGel1, numGel2, numCond, numWaste };
            buttons = new Button[] { btnGel1Full, btnGel2Full, btnCondFull, btnWasteEmpty };
            Label[] labs = new Label[] { labGel1Size, labGel2Size, labCondSize, labWasteSize };
            int[] sizes = new int[] { C_Config.gel1Sz, C_Config.gel2Sz, C_Config.condSz, C_Config.wasteSz };
            int[] vols = new int[] { C_Config.gel1Vol, C_Config.gel2Vol, C_Config.condVol, C_Config.wasteVol };

            // Volumes are kept in uL and shown in mL, held within 0 and the bottle size.
            for (int i = 0; i < nums.Length; i++)
            {
                nums[i].Maximum = Math.Max(0, sizes[i]) / 1000m;
                nums[i].Value = Math.Max(0, Math.Min(vols[i], sizes[i])) / 1000m;
                labs[i].Text = "of " + nums[i].Maximum.ToString("0.0") + " mL";
            }
            textGel1Name.Text = C_Config.gel1Name;
            textGel2Name.Text = C_Config.gel2Name;
        }

        /// <summary>
        /// A solution bottle is set full, the waste bottle empty.
        /// </summary>
        private void btnFull_Click(object sender, EventArgs e)
        {
            int i = Array.IndexOf(buttons, sender);
            nums[i].Value = (sender == btnWasteEmpty) ? 0 : nums[i].Maximum;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            C_Config.gel1Vol = (int)(numGel1.Value * 1000);
            C_Config.gel2Vol = (int)(numGel2.Value * 1000);
            C_Config.condVol = (int)(numCond.Value * 1000);
            C_Config.wasteVol = (int)(numWaste.Value * 1000);
            C_Config.gel1Name = textGel1Name.Text.Trim();
            C_Config.gel2Name = textGel2Name.Text.Trim();
            C_Config.WriteVolumes();
            clsLog.EventLog("Solutions", "Levels set (mL), gel 1: " + numGel1.Value.ToString() + ", gel 2: " +
                numGel2.Value.ToString() + ", conditioning: " + numCond.Value.ToString() + ", waste: " + numWaste.Value.ToString());
            DialogResult = DialogResult.OK;
        }
    }
}
