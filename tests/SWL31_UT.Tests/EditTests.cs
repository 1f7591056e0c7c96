/*
 * Tests for editing the sheet form, each run against a fresh Sheet wrapper that xUnit builds for
 * every test and disposes afterwards. Sheet.Call invokes the form's private event handlers by
 * name, and Get and Set read or replace private fields. Reply queues an answer or a callback for
 * the next dialog, and Messages records the message texts shown, in order, so a test can check how
 * many refusals occurred and which ones. Cell positions are (column, row). Column 0 of the grid
 * holds totals, and later columns hold stations.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SWL31_UT.Tests
{
    /// <summary>
    /// Editing the sheet: personal settings, the sheet's own controls, the grid's checks, the
    /// selection radio buttons and the port list.
    /// </summary>
    public class EditTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so no grid edits, queued replies or
        /// recorded messages carry over from one test to the next.
        /// </summary>
        private readonly Sheet m_Sheet = new Sheet();

        public void Dispose()
        {
            m_Sheet.Dispose();
        }

        // Runs a cell check of the main grid and returns whether it refused the text.
        private bool Refused(int iColumn, int iRow, string strText)
        {
            // DataGridViewCellValidatingEventArgs has no public constructor, so reflection calls
            // the non-public one with (column, row, formatted text). The handler signals a refusal
            // by setting Cancel.
            DataGridViewCellValidatingEventArgs e = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(
                typeof(DataGridViewCellValidatingEventArgs), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { iColumn, iRow, strText }, null);
            m_Sheet.Call("dataGridView1_CellValidating", m_Sheet.Grid, e);
            return e.Cancel;
        }

        [Fact]
        public void PersonalSettingsShowAColumnAndWriteItBack()
        {
            // Main-grid rows 11 and 14 of a station column appear as rows 6 and 3 of the dialog's
            // grid, and dialog row 0 is written back to grid row 8.
            m_Sheet.Grid[2, 11].Value = "2.5mW(4dBm)";
            m_Sheet.Grid[2, 14].Value = "4.5";
            string strName = null, strPower = null, strTimeout = null;
            // The callback runs while the dialog is open. It captures what the dialog shows,
            // overwrites three rows and presses OK, so the assertions below check both the read
            // direction and the write-back.
            m_Sheet.Reply(new Action<IndividualSetting>(dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls["dgvIndividual"];
                strName = dialog.Controls["txtParameter"].Text;
                strPower = (string)grid[0, 6].Value;
                strTimeout = (string)grid[0, 3].Value;
                grid[0, 0].Value = Sheet.Text("RESERVED_STATION");
                grid[0, 3].Value = "9.9";
                grid[0, 6].Value = "0.6mW(-2dBm)";
                ((Button)dialog.Controls["btnOk"]).PerformClick();
            }));

            // A content click in column 2 opens the dialog for that station. Its title text is the
            // slave-station label followed by the column number.
            m_Sheet.Call("dataGridView1_CellContentClick", m_Sheet.Grid, new DataGridViewCellEventArgs(2, 7));

            Assert.Equal(Sheet.Text("SLAVE_STATION") + "2", strName);
            Assert.Equal("2.5mW(4dBm)", strPower);
            Assert.Equal("4.5", strTimeout);
            // Pressing OK produces exactly one message, and no others are expected.
            Assert.Equal(new[] { Sheet.Text("MESSAGE_33") }, m_Sheet.Messages);
            Assert.Equal(Sheet.Text("RESERVED_STATION"), m_Sheet.Cell(2, 8));
            Assert.Equal("9.9", m_Sheet.Cell(2, 14));
            Assert.Equal("0.6mW(-2dBm)", m_Sheet.Cell(2, 11));
        }

        [Fact]
        public void PersonalSettingsRefuseBadTimeoutIntervalAndOffset()
        {
            // The dialog is built without being shown. strChildType is set before validation
            // because the check reads it.
            IndividualSetting dialog = new IndividualSetting();
            dialog.strChildType = Sheet.Text("SWL90_TH1_RELAY_STATION");
            Func<int, string, bool> refused = (iRow, strText) =>
            {
                DataGridViewCellValidatingEventArgs e = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(
                    typeof(DataGridViewCellValidatingEventArgs), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null, new object[] { 0, iRow, strText }, null);
                // The handler is private, so it is invoked through reflection with a null sender.
                // Only the event args matter here.
                typeof(IndividualSetting).GetMethod("m_DataGridView_CellValidating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                         .Invoke(dialog, new object[] { null, e });
                return e.Cancel;
            };

            // Each refused value adds one message. In order, 1000, 2.5, 00:30 and -100 give
            // MESSAGE_6, 26, 51 and 18, as asserted below. Accepted values and the load add none.
            Assert.True(refused(3, "1000"));     // legacy timeout above 999.9 s
            Assert.False(refused(3, "999.9"));
            Assert.True(refused(2, "2.5"));      // sensor timeout: whole numbers 0..250
            Assert.True(refused(1, "00:30"));    // send interval below one minute
            Assert.True(refused(10, "-100"));    // temperature offset beyond -99.9
            // Opened without a send interval or an output power, it shows defaults it accepts.
            typeof(IndividualSetting).GetMethod("IndividualSetting_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                     .Invoke(dialog, new object[] { null, EventArgs.Empty });
            DataGridView grid = (DataGridView)dialog.Controls["dgvIndividual"];
            // The default send interval must pass the same check it shows under.
            Assert.False(refused(1, (string)grid[0, 1].Value));
            // The default output power must be one of the combo cell's own items, or the grid
            // would reject it.
            Assert.Contains(grid[0, 6].Value, ((DataGridViewComboBoxCell)grid[0, 6]).Items.Cast<object>());
            Assert.Equal(new[] { Sheet.Text("MESSAGE_6"), Sheet.Text("MESSAGE_26"), Sheet.Text("MESSAGE_51"), Sheet.Text("MESSAGE_18") },
                         m_Sheet.Messages);
            dialog.Dispose();
        }

        [Fact]
        public void GridRefusesBadEntries()
        {
            // Five refusals map one to one onto the five messages asserted below. For example,
            // both the 1000 and "1,5" timeouts give MESSAGE_6.
            Assert.True(Refused(1, 14, "1000"));     // timeout above 999.9
            Assert.True(Refused(1, 14, "1,5"));      // comma
            Assert.False(Refused(1, 14, "12.5"));
            Assert.True(Refused(1, 20, "00:30"));    // send interval below one minute
            Assert.True(Refused(1, 26, "100:00"));   // input delay beyond 99:59
            Assert.True(Refused(1, 5, "1234"));      // serial number of eight digits
            // For "12345678" the upper three digits give 123. It is stored as an int, not as text,
            // which is why the assertion compares with 123.
            Assert.False(Refused(1, 5, "12345678"));

            Assert.Equal(new[] { Sheet.Text("MESSAGE_6"), Sheet.Text("MESSAGE_6"), Sheet.Text("MESSAGE_51"), Sheet.Text("MESSAGE_97"), Sheet.Text("MESSAGE_4") },
                         m_Sheet.Messages);
            // An accepted serial number gives an empty unit ID its upper three digits.
            Assert.Equal(123, m_Sheet.Cell(1, 6));
        }

        [Fact]
        public void InitializeAsksThenRestoresTheDefaults()
        {
            // Four unrelated settings are changed so the reset can be checked across the tab name,
            // station count, grid and IP fields.
            m_Sheet.Get<TabControl>("tabControl1").TabPages[0].Text = "Plant-A";
            m_Sheet.Get<NumericUpDown>("numericUpDown1").Value = 3;
            m_Sheet.Grid[1, 14].Value = "5.0";
            m_Sheet.Get<string[,]>("m_strSelfIPAddress")[0, 0] = "10";
            // The first press is answered with Cancel, so the question is shown and nothing
            // changes.
            m_Sheet.Reply(DialogResult.Cancel);
            m_Sheet.Get<Button>("button5").PerformClick();
            Assert.Equal("Plant-A", m_Sheet.Get<TabControl>("tabControl1").TabPages[0].Text);

            // The second press asks the same question again and this time restores the defaults,
            // so each press adds MESSAGE_34 once.
            m_Sheet.Get<Button>("button5").PerformClick();

            Assert.Equal(new[] { Sheet.Text("MESSAGE_34"), Sheet.Text("MESSAGE_34") }, m_Sheet.Messages);
            Assert.Equal("Sheet1", m_Sheet.Get<TabControl>("tabControl1").TabPages[0].Text);
            Assert.Equal(1m, m_Sheet.Get<NumericUpDown>("numericUpDown1").Value);
            Assert.Equal("0.0", m_Sheet.Cell(1, 14));
            Assert.Equal("192", m_Sheet.Get<string[,]>("m_strSelfIPAddress")[0, 0]);
        }

        [Fact]
        public void DoubleClickedTabIsRenamed()
        {
            TabControl tabs = m_Sheet.Get<TabControl>("tabControl1");
            TextBox editor = m_Sheet.Get<TextBox>("textBox1");

            // A double-click shows textBox1 with the current tab name. Enter commits it, Escape
            // discards it and leaving the box commits it. The editor hides after Enter.
            m_Sheet.Call("tabControl1_DoubleClick", tabs, EventArgs.Empty);
            Assert.True(editor.Visible);
            Assert.Equal("Sheet1", editor.Text);
            // Straight double quotes are replaced on commit, so both quotes in this text become
            // the same curly quote.
            editor.Text = "Plant \"A\"";
            m_Sheet.Call("textBox1_KeyDown_1", editor, new KeyEventArgs(Keys.Return));
            Assert.Equal("Plant “A“", tabs.TabPages[0].Text);
            Assert.False(editor.Visible);

            m_Sheet.Call("tabControl1_DoubleClick", tabs, EventArgs.Empty);
            editor.Text = "Other";
            m_Sheet.Call("textBox1_KeyDown_1", editor, new KeyEventArgs(Keys.Escape));
            Assert.Equal("Plant “A“", tabs.TabPages[0].Text);

            m_Sheet.Call("tabControl1_DoubleClick", tabs, EventArgs.Empty);
            editor.Text = "Left";
            m_Sheet.Call("textBox1_Leave", editor, EventArgs.Empty);
            Assert.Equal("Left", tabs.TabPages[0].Text);
        }

        [Fact]
        public void NumberOfSlavesShowsColumnsAndTotals()
        {
            // These added-point values are stored before the station count changes, so the recount
            // triggered by the change includes them.
            m_Sheet.Get<string[,]>("m_strIncreaseNumber")[0, 2] = "2";
            m_Sheet.Get<string[,,,]>("m_strIncreaseDetail")[0, 2, 1, 0] = Sheet.Text("AD4_POINT_UNIT");

            m_Sheet.Get<NumericUpDown>("numericUpDown1").Value = 3;

            // With three slaves, column 3 is shown and column 4 is hidden. Column 0 carries the
            // totals of rows 9 and 10.
            Assert.True(m_Sheet.Grid.Columns[3].Visible);
            Assert.False(m_Sheet.Grid.Columns[4].Visible);
            Assert.Equal("32", m_Sheet.Cell(2, 9));
            Assert.Equal("4", m_Sheet.Cell(2, 10));
            Assert.Equal("64", m_Sheet.Cell(0, 9));
            Assert.Equal("4", m_Sheet.Cell(0, 10));
        }

        [Fact]
        public void SystemTypeSwitchesModeAndRoles()
        {
            ComboBox type = m_Sheet.Get<ComboBox>("comboBoxSystemType1");
            // The timeout starts at 100 so that the change to 300 on switching to type 2 is
            // visible.
            m_Sheet.Get<string[]>("m_strEthernetTimeOut")[0] = "100";

            // Type 2 disables comboBox8, shows row 21 and drops RELAY_STATION from the role
            // choices. Type 0 reverses all three. The timeout is not checked after switching back.
            type.SelectedIndex = 2;
            Assert.False(m_Sheet.Get<ComboBox>("comboBox8").Enabled);
            Assert.True(m_Sheet.Grid.Rows[21].Visible);
            Assert.Equal("300", m_Sheet.Get<string[]>("m_strEthernetTimeOut")[0]);
            Assert.DoesNotContain(Sheet.Text("RELAY_STATION"), ((DataGridViewComboBoxCell)m_Sheet.Grid[1, 8]).Items.Cast<object>());

            type.SelectedIndex = 0;
            Assert.True(m_Sheet.Get<ComboBox>("comboBox8").Enabled);
            Assert.False(m_Sheet.Grid.Rows[21].Visible);
            Assert.Contains(Sheet.Text("RELAY_STATION"), ((DataGridViewComboBoxCell)m_Sheet.Grid[1, 8]).Items.Cast<object>());
        }

        [Fact]
        public void ReservedRoleGivesTheAllFUnitId()
        {
            // The editing control is built by hand. m_dgv is pointed at the grid so the handler
            // finds the current cell, which is the role row 4 of column 1.
            DataGridViewComboBoxEditingControl role = new DataGridViewComboBoxEditingControl();
            role.Items.AddRange(new object[] { Sheet.Text("NORMAL_STATION"), Sheet.Text("RESERVED_STATION") });
            m_Sheet.Set("m_dgv", m_Sheet.Grid);
            m_Sheet.Grid.CurrentCell = m_Sheet.Grid[1, 4];

            role.SelectedIndex = 1;
            m_Sheet.Call("dataGridViewComboBox_SelectedIndexChanged", role, EventArgs.Empty);
            // Choosing the reserved role fills the unit ID, row 6, with sixteen F digits, and
            // returning to the normal role clears it to an empty string.
            Assert.Equal("FFFFFFFFFFFFFFFF", m_Sheet.Cell(1, 6));

            role.SelectedIndex = 0;
            m_Sheet.Call("dataGridViewComboBox_SelectedIndexChanged", role, EventArgs.Empty);
            Assert.Equal("", m_Sheet.Cell(1, 6));
        }

        [Fact]
        public void JumpScrollAndRadioChooseTheStation()
        {
            // With ten slaves, setting numericUpDown2 to 5 scrolls so that column 5 is first.
            // button7 repeats that jump after a manual scroll to column 1.
            m_Sheet.Get<NumericUpDown>("numericUpDown1").Value = 10;
            m_Sheet.Get<NumericUpDown>("numericUpDown2").Value = 5;
            Assert.Equal(5, m_Sheet.Grid.FirstDisplayedScrollingColumnIndex);
            m_Sheet.Grid.FirstDisplayedScrollingColumnIndex = 1;
            m_Sheet.Get<Button>("button7").PerformClick();
            Assert.Equal(5, m_Sheet.Grid.FirstDisplayedScrollingColumnIndex);

            // An end-of-scroll event at the current offset makes the form place radioButton2 over
            // the first shown station, which is recorded as 5 in m_radioButtonIndex.
            m_Sheet.Call("dataGridView1_Scroll", m_Sheet.Grid,
                         new ScrollEventArgs(ScrollEventType.EndScroll, 0, m_Sheet.Grid.HorizontalScrollingOffset, ScrollOrientation.HorizontalScroll));
            RadioButton radio = m_Sheet.Get<RadioButton>("radioButton2");
            Assert.Equal(5, m_Sheet.Get<int[,]>("m_radioButtonIndex")[0, 1]);
            Assert.True(radio.Visible);

            radio.Checked = true;
            // The array is read once and checked again after the master is chosen, so the handlers
            // update this same array rather than replacing it.
            bool[,] selected = m_Sheet.Get<bool[,]>("m_bSelectedDevice");
            Assert.True(selected[0, 5]);
            Assert.False(selected[0, 0]);

            RadioButton master = m_Sheet.Get<RadioButton>("radioButton1");
            Assert.True(master.Visible);
            master.Checked = true;
            Assert.True(selected[0, 0]);
        }

        [Fact]
        public void PortListIsRefreshedAndKeepsTheChoice()
        {
            // SerialTests.Port is held open through a RadioUnit for the whole test and disposed at
            // the end.
            using (RadioUnit.RadioUnit unit = new RadioUnit.RadioUnit(SerialTests.Port))
            {
                ComboBox port = m_Sheet.Get<ComboBox>("comboBox9");
                // Each timer tick rebuilds the port list. The second tick checks that rebuilding
                // keeps the chosen port.
                m_Sheet.Call("OnTick_FormsTimer", null, EventArgs.Empty);
                Assert.Contains(SerialTests.Port, port.Items.Cast<object>());
                port.SelectedItem = SerialTests.Port;

                m_Sheet.Call("OnTick_FormsTimer", null, EventArgs.Empty);

                Assert.Equal(SerialTests.Port, port.Text);
                // While checkBoxAutoSelect is checked the port combo is disabled, and clearing the
                // box enables it.
                Assert.False(port.Enabled);
                m_Sheet.Get<CheckBox>("checkBoxAutoSelect").Checked = false;
                Assert.True(port.Enabled);
            }
        }
    }
}
