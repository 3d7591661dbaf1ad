using System.Windows.Forms;
using Xunit;

namespace ImportExportWizard.Tests
{
    public class WizardTests
    {
        [Fact]
        public void StartOpensOnTheWelcomePage()
        {
            using (new Sandbox())
            {
                var form = Ui.StartWizard();
                Assert.Equal("tbcWelcomePage", Ui.Page(form));
                Assert.False(Ui.Get<Button>(form, "btnPrevious").Enabled);
                Assert.True(Ui.Get<Button>(form, "btnNext").Enabled);
            }
        }
    }
}
