// Stand-in for ClassLib_Utilities.AutoDataProcessing.FormParams (outside library): the report
// tool's configuration dialog that FormReportSettings opens from its (hidden) Configure button.
// A plain dialog that shows the report options kept in the program's INI file.
using System.Windows.Forms;
using RALMENEX.Utility.Files;

namespace ClassLib_Utilities.AutoDataProcessing
{
    public class FormParams : Form
    {
        public FormParams()
        {
            Text = "Configuration settings";
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            CIniFile ini = new CIniFile();
            foreach (string key in ini.GetKeys("Report Options"))
            {
                list.Items.Add(key + " = " + ini.IniReadStr("Report Options", key, ""));
            }
            Controls.Add(list);
        }
    }
}
