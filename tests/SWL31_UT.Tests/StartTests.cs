/*
 * Checks that a new sheet starts with its default layout, window title and slave count.
 */
using System.Windows.Forms;
using Xunit;

namespace SWL31_UT.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheSheetWithItsDefaults()
        {
            using (Sheet sheet = new Sheet())
            {
                // Column 0 is the master and columns 1 to 64 are slaves, which makes 65 in all.
                Assert.Equal(65, sheet.Grid.ColumnCount);
                Assert.Equal(Sheet.Text("MASTER_STATION"), sheet.Cell(0, 4));
                Assert.Equal(Sheet.Text("SLAVE_STATION") + "64", sheet.Cell(64, 4));
                Assert.Equal(Sheet.Text("SWL90_UTILITY_VERSION") + "1.0.0", sheet.Form.Text);
                Assert.Equal(1m, sheet.Get<NumericUpDown>("numericUpDown1").Value);
            }
        }
    }
}
