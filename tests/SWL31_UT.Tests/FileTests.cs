/*
 * Runs the sheet's file handling end to end. SaveFilledSheet fills controls, grid cells and hidden
 * arrays, then saves them through button2 with the dialog answer queued by Reply. Each test then
 * reopens the saved file, alters it, or starts a child process with the file on its command line
 * and compares the lines that process prints. Reply answers the dialogs in the order they appear.
 * Every instance works in its own temporary directory, which Dispose removes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SWL31_UT.Tests
{
    /// <summary>
    /// Saving the sheet, opening it again, the file check and the offer to save on closing.
    /// </summary>
    public class FileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh directory under the
        /// temp path, named by a new GUID, and no test ever sees another test's saved file.
        /// </summary>
        private readonly string m_strDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public FileTests()
        {
            Directory.CreateDirectory(m_strDirectory);
        }

        public void Dispose()
        {
            // Attributes are set back to Normal first, so that no attribute left on a saved file
            // can stop the recursive delete.
            foreach (string strFile in Directory.GetFiles(m_strDirectory))
            {
                File.SetAttributes(strFile, FileAttributes.Normal);
            }
            Directory.Delete(m_strDirectory, true);
        }

        // Fills several columns of a sheet and saves it through button2 and its file dialog.
        private string SaveFilledSheet()
        {
            string strPath = Path.Combine(m_strDirectory, "plant.csv");
            using (Sheet sheet = new Sheet())
            {
                // The tab name holds a comma, so the round trip also covers a value that contains
                // a .csv file's separator.
                sheet.Get<TabControl>("tabControl1").TabPages[0].Text = "Plant-A,B";
                sheet.Get<ComboBox>("comboBox1").SelectedItem = "9";
                sheet.Get<ComboBox>("comboBox3").SelectedIndex = 4;
                sheet.Get<ComboBox>("comboBoxSystemType1").SelectedIndex = 1;
                sheet.Get<NumericUpDown>("numericUpDown1").Value = 3;
                // Every value set here differs from the defaults, which are tab "Sheet1",
                // comboBox1 "1" and numericUpDown1 1, so reopening can show that each one really
                // came from the file.
                sheet.Grid[0, 5].Value = "123456";
                sheet.Grid[0, 6].Value = "123456789ABCDEF0";
                sheet.Grid[1, 6].Value = "0001000100010001";
                sheet.Grid[2, 6].Value = "0001000200030004";
                sheet.Grid[3, 6].Value = "FFFFFFFFFFFFFFFF";
                sheet.Grid[0, 12].Value = Sheet.Text("HOLD_STRING_HALF_SIZE");
                sheet.Grid[1, 14].Value = "3.5";
                sheet.Grid[2, 11].Value = "1.6mW(2dBm)";
                sheet.Grid[1, 13].Value = Sheet.Text("A_CONTACT");
                sheet.Grid[3, 8].Value = Sheet.Text("RESERVED_STATION");
                sheet.Grid[1, 20].Value = "02:30";
                // These arrays are not grid cells, so they are reached by field name.
                sheet.Get<string[,]>("m_strSelfIPAddress")[0, 3] = "77";
                sheet.Get<string[,]>("m_strInitialValue")[0, 1] = "123";
                sheet.Get<ushort[,,]>("m_usSC02")[0, 2, 3] = 42;
                // The path is queued before the click, because the file dialog is answered while
                // button2's handler runs.
                sheet.Reply(strPath);

                sheet.Get<Button>("button2").PerformClick();

                // A successful save shows exactly one message, MESSAGE_13, and any other message
                // fails the helper before the path is returned.
                Assert.Equal(new[] { Sheet.Text("MESSAGE_13") }, sheet.Messages);
            }
            return strPath;
        }

        [Fact]
        public void SavedSheetOpensAgainUnchanged()
        {
            string strPath = SaveFilledSheet();

            using (Sheet sheet = new Sheet())
            {
                // Opening through button1 also takes its path from the queued answer, and a clean
                // load may show no message at all.
                sheet.Reply(strPath);
                sheet.Get<Button>("button1").PerformClick();

                Assert.Empty(sheet.Messages);
                Assert.Equal("Plant-A,B", sheet.Get<TabControl>("tabControl1").TabPages[0].Text);
                Assert.Equal("9", sheet.Get<ComboBox>("comboBox1").Text);
                Assert.Equal(4, sheet.Get<ComboBox>("comboBox3").SelectedIndex);
                Assert.Equal(1, sheet.Get<ComboBox>("comboBoxSystemType1").SelectedIndex);
                Assert.Equal(3m, sheet.Get<NumericUpDown>("numericUpDown1").Value);
                Assert.Equal("123456", sheet.Cell(0, 5));
                Assert.Equal("123456789ABCDEF0", sheet.Cell(0, 6));
                Assert.Equal("0001000200030004", sheet.Cell(2, 6));
                Assert.Equal(Sheet.Text("HOLD_STRING_HALF_SIZE"), sheet.Cell(0, 12));
                Assert.Equal("3.5", sheet.Cell(1, 14));
                Assert.Equal("1.6mW(2dBm)", sheet.Cell(2, 11));
                Assert.Equal(Sheet.Text("A_CONTACT"), sheet.Cell(1, 13));
                Assert.Equal(Sheet.Text("RESERVED_STATION"), sheet.Cell(3, 8));
                Assert.Equal("02:30", sheet.Cell(1, 20));
                Assert.Equal("77", sheet.Get<string[,]>("m_strSelfIPAddress")[0, 3]);
                Assert.Equal("123", sheet.Get<string[,]>("m_strInitialValue")[0, 1]);
                Assert.Equal(42, sheet.Get<ushort[,,]>("m_usSC02")[0, 2, 3]);
                // The window title becomes the opened path, a dash, and the text held in
                // m_TitleString.
                Assert.Equal(strPath + " - " + sheet.Get<string>("m_TitleString"), sheet.Form.Text);
            }
        }

        [Fact]
        public void ChangedFilesAreReportedAndNotLoaded()
        {
            string strPath = SaveFilledSheet();
            // The write time is kept so the edit can be hidden from the time-stamp check, leaving
            // only the content check to object on the first open.
            DateTime dtSaved = File.GetLastWriteTime(strPath);
            // Attributes are cleared so that WriteAllBytes can replace the saved file.
            File.SetAttributes(strPath, FileAttributes.Normal);
            byte[] bContent = File.ReadAllBytes(strPath);
            string strContent = Encoding.ASCII.GetString(bContent);
            // ASCII maps each byte to one character, so a string index is also a byte index.
            // IndexOf("Plant-A") + 6 lands on the 'A', which turns the tab name into "Plant-B,B".
            bContent[strContent.IndexOf("Plant-A") + 6] = (byte)'B';
            File.WriteAllBytes(strPath, bContent);
            File.SetLastWriteTime(strPath, dtSaved);

            using (Sheet sheet = new Sheet())
            {
                sheet.Reply(strPath);
                // The first open has an unchanged time stamp but altered content, so only
                // MESSAGE_MD5_ERROR is expected.
                sheet.Get<Button>("button1").PerformClick();
                // After the write time moves one second past the saved value, the second open
                // reports only MESSAGE_TIME_STAMP_ERROR, so that check is met before the content
                // check.
                File.SetLastWriteTime(strPath, dtSaved.AddSeconds(1));
                sheet.Reply(strPath);
                sheet.Get<Button>("button1").PerformClick();

                Assert.Equal(new[] { Sheet.Text("MESSAGE_MD5_ERROR"), Sheet.Text("MESSAGE_TIME_STAMP_ERROR") }, sheet.Messages);
                // Neither failed open may touch the sheet, so the default tab name and comboBox1
                // value remain.
                Assert.Equal("Sheet1", sheet.Get<TabControl>("tabControl1").TabPages[0].Text);
                Assert.Equal("1", sheet.Get<ComboBox>("comboBox1").Text);
            }
        }

        // Starts this test program with the file on its command line, as a user starts the utility.
        private string[] StartWith(string strPath, bool bWriteMaster)
        {
            // The assembly that holds TestMain is run again under mono, with the saved path as its
            // argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(TestMain).Assembly.Location + "\" " + strPath);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            if (bWriteMaster)
            {
                // When this variable is set, the child also performs a master write into the file
                // it opened.
                start.EnvironmentVariables["PROBE_WRITE_MASTER"] = "1";
            }
            using (Process probe = Process.Start(start))
            {
                // All output is read before waiting, so a full pipe cannot block the child while
                // the test waits for it to exit. The child is given 60000 ms.
                string strOutput = probe.StandardOutput.ReadToEnd();
                Assert.True(probe.WaitForExit(60000));
                // Empty entries are dropped, so a trailing newline adds no line to the counts the
                // tests assert.
                return strOutput.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void FileNamedOnTheCommandLineOpensAtStart()
        {
            string strPath = SaveFilledSheet();

            string[] strOutput = StartWith(strPath, false);

            // The child prints the tab name, comboBox1's text and then the window title. Exactly
            // three lines means no message line was printed.
            Assert.Equal("Plant-A,B", strOutput[0]);
            Assert.Equal("9", strOutput[1]);
            Assert.Equal(3, strOutput.Length);
        }

        [Fact]
        public void MasterWriteSavesIntoTheFileOpenedAtStart()
        {
            string strPath = SaveFilledSheet();
            DateTime dtSaved = File.GetLastWriteTime(strPath);
            // The short pause lets the rewrite get a write time later than dtSaved, which the
            // strict comparison below needs.
            System.Threading.Thread.Sleep(20);

            string[] strOutput = StartWith(strPath, true);

            // The write's confirmation is the last line printed, and it comes after the title line
            // that shows the file was opened first.
            Assert.Equal(Sheet.Text("MESSAGE_29"), strOutput[strOutput.Length - 1]);
            Assert.StartsWith(strPath + " - ", strOutput[2]);
            Assert.True(dtSaved < File.GetLastWriteTime(strPath));
        }

        [Fact]
        public void ClosingWithChangesOffersToSave()
        {
            string strPath = Path.Combine(m_strDirectory, "closing.csv");
            using (Sheet sheet = new Sheet())
            {
                // Changing numericUpDown1 makes the sheet count as changed, so closing asks
                // MESSAGE_5.
                sheet.Get<NumericUpDown>("numericUpDown1").Value = 2;
                // Answering Cancel to MESSAGE_5 aborts the close and leaves the form alive.
                sheet.Reply(DialogResult.Cancel);
                sheet.Form.Close();
                Assert.False(sheet.Form.IsDisposed);

                // Answering Yes to the second MESSAGE_5 leads to the save dialog, which gets
                // strPath. The save then shows MESSAGE_13 and the close completes.
                sheet.Reply(DialogResult.Yes, strPath);
                sheet.Form.Close();

                Assert.Equal(new[] { Sheet.Text("MESSAGE_5"), Sheet.Text("MESSAGE_5"), Sheet.Text("MESSAGE_13") }, sheet.Messages);
                Assert.True(sheet.Form.IsDisposed);
                Assert.True(File.Exists(strPath));
            }
        }
    }
}
