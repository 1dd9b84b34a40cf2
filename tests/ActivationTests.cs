/*
 * Checks the main form's trial and activation state and its About dialog, through FormDriver,
 * which opens the form and reaches its private members by name.
 */
using System.Windows.Forms;
using Xunit;

namespace EvriTor.Tests
{
    public class ActivationTests
    {
        [Fact]
        public void StartLeavesTheProgramATrialWithActivateEnabled()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.False(driver.IsActivated);
                Assert.True(driver.Get<ToolStripMenuItem>("MainMenuActivate").Enabled);
            }
        }

        [Fact]
        public void ActivateProductRunsTheWizardWhichRefuses()
        {
            using (FormDriver driver = new FormDriver())
            {
                // The click handler is called directly, and the program must still be unactivated
                // afterwards, with the Activate item still shown.
                driver.Call("MainMenuActivate_Click");

                Assert.False(driver.IsActivated);
                Assert.True(driver.Get<ToolStripMenuItem>("MainMenuActivate").Visible);
            }
        }

        [Fact]
        public void AboutShowsProductNameAndVersion()
        {
            using (FormDriver driver = new FormDriver())
            {
                string shown = null;
                // The handler is set before the click because the timer only acts while the About
                // dialog pumps messages, and the assertions need the dialog already read and
                // closed.
                FormDriver.WhenDialogOpens(delegate (Form box)
                {
                    // Each control's text goes on its own line, so the assertions match whole
                    // texts that end in a newline.
                    shown = "";
                    foreach (Control control in box.Controls)
                        shown += control.Text + "\n";
                    ((Button)box.AcceptButton).PerformClick();
                });
                driver.Call("MainMenuAbout_Click");

                Assert.Contains("LORVAREN Photo Compressor\n", shown);
                Assert.Contains("Version 1.0.0.0\n", shown);
            }
        }
    }
}
