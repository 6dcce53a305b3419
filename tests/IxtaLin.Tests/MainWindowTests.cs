/*
 * Starts the program, checks that start-up initialization and login both succeed, then shows the
 * main window while a Dialogs scope is open. The stage must reach a parked or tray position within
 * five seconds, and the voltage label must read zero.
 */
using System.Linq;
using System.Windows.Forms;
using ClassLib_Utilities;
using Xunit;

namespace IxtaLin.Tests
{
    /// <summary>The start and the main window's jobs.</summary>
    public class MainWindowTests
    {
        [Fact]
        public void ProgramStartsAndOpensTheMainWindowOnTheSimulatedInstrument()
        {
            TestProgram.Start();
            Assert.True(clsStartup.Initialize());
            Assert.True(Login.LoggedIn);
            using (Dialogs dialogs = new Dialogs())
            using (FormMain main = new FormMain())
            {
                main.Show();
                ToolStripStatusLabel stage = TestProgram.Get<ToolStripStatusLabel>(main, "_statusLabelStage");
                // The stage label's text is passed as the failure message, so a timeout shows the
                // position it did reach.
                Assert.True(TestProgram.WaitFor(() => stage.Text.Contains("Park") || stage.Text.Contains("Tray"), 5000), stage.Text);
                Assert.True(AppInfo.Initialized);
                Assert.Equal("0.0kV", TestProgram.Get<ToolStripStatusLabel>(main, "_statusLabelVoltage").Text.Trim());
                main.Close();
            }
        }
    }
}
