/*
 * Drives the sheet's serial read, write and reset commands against RadioUnit, which is opened on
 * Port. RadioUnit holds words and bytes under block names such as P10P, P20P and EEPC, and it
 * records resets. Each test presets the unit with SetValue and then fires a button, or calls the
 * grid's click handler through Call. It then compares the sheet's messages and cells, or the
 * unit's stored words, with the values involved. The constructor must list and choose Port before
 * any command runs. Two tests leave that path: one reads from a pseudo-terminal nothing answers
 * on, and one sends hand-built frames through bSendAckRecieve.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace SWL31_UT.Tests
{
    /// <summary>
    /// Reading, writing and resetting radio units, through the stand-in on a pseudo-terminal.
    /// </summary>
    public class SerialTests : IDisposable
    {
        /// <summary>
        /// RADIO_UNIT_PORT names the device shared by the unit and the sheet, and without it the
        /// fixed default name is used.
        /// </summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("RADIO_UNIT_PORT") ?? "/dev/ttyUSB9";
        private readonly RadioUnit.RadioUnit m_Unit = new RadioUnit.RadioUnit(Port);
        private readonly Sheet m_Sheet = new Sheet();

        public SerialTests()
        {
            // The port list is refreshed as the form's timer does, and the unit's port chosen.
            m_Sheet.Call("OnTick_FormsTimer", null, EventArgs.Empty);
            // Setting SelectedItem only selects an item already in the list, so this relies on the
            // tick above having listed Port.
            m_Sheet.Get<ComboBox>("comboBox9").SelectedItem = Port;
        }

        public void Dispose()
        {
            m_Sheet.Dispose();
            m_Unit.Dispose();
        }

        private void ClickGrid(int iColumn, int iRow)
        {
            // The grid handler is called directly with the column first and then the row. The
            // tests use row 0 to write, row 1 to read and row 2 to reset, with column 0 as the
            // master and columns from 1 as the slaves.
            m_Sheet.Call("dataGridView1_CellContentClick", m_Sheet.Grid, new DataGridViewCellEventArgs(iColumn, iRow));
        }

        private void SetId(int iColumn, string strId)
        {
            // Row 6 holds each station's 16 hex-digit ID, and the column picks the station.
            m_Sheet.Grid[iColumn, 6].Value = strId;
        }

        [Fact]
        public void ReadMasterShowsTheUnitsSettings()
        {
            // Words 2, 3, 5 and 6 make up the master ID in that order, skipping word 4. So 0x1234,
            // 0x5678, 0x9ABC and 0xDEF0 read back as "123456789ABCDEF0".
            m_Unit.SetValue("P10P", 2, 0x1234);
            m_Unit.SetValue("P10P", 3, 0x5678);
            m_Unit.SetValue("P10P", 5, 0x9ABC);
            m_Unit.SetValue("P10P", 6, 0xDEF0);
            m_Unit.SetValue("P10P", 4, 7);        // group number
            m_Unit.SetValue("P10P", 10, 5);       // channel
            m_Unit.SetValue("P10P", 14, 2);       // power
            m_Unit.SetValue("P10P", 16, 1);       // error data: hold
            m_Unit.SetValue("P10P", 17, 125);     // timeout in tenths
            m_Unit.SetValue("P10P", 21, 10);      // own address 10.0.0.5
            m_Unit.SetValue("P10P", 24, 5);
            // Each slave owns 15 words of P20P, so slave 2 starts at word 15. Within a block,
            // words 1, 2, 13 and 14 form the ID, which gives "1111222233334444" for slave 1.
            m_Unit.SetValue("P20P", 1, 0x1111);   // slave 1: unit ID, relay station
            m_Unit.SetValue("P20P", 2, 0x2222);
            m_Unit.SetValue("P20P", 13, 0x3333);
            m_Unit.SetValue("P20P", 14, 0x4444);
            m_Unit.SetValue("P20P", 3, 16);
            m_Unit.SetValue("P20P", 5, 1);
            m_Unit.SetValue("P20P", 15 + 1, 0x5555); // slave 2: reserved station
            m_Unit.SetValue("P20P", 15 + 3, 16);
            m_Unit.SetValue("P20P", 15 + 11, 1);
            m_Unit.SetValue("P20P", 1486, 2);     // registered slaves
            m_Unit.SetValue("P40P", 0, 192);      // partner address

            m_Sheet.Get<Button>("button3").PerformClick();

            // The read first shows MESSAGE_25, with its SLAVE_STATION_N text replaced by
            // MASTER_STATION, and then MESSAGE_12.
            Assert.Equal(new[] { Sheet.Text("MESSAGE_25").Replace(Sheet.Text("SLAVE_STATION_N"), Sheet.Text("MASTER_STATION")), Sheet.Text("MESSAGE_12") },
                         m_Sheet.Messages);
            Assert.Equal("7", m_Sheet.Get<ComboBox>("comboBox1").Text);
            // Channel 5 shows as index 4 of comboBox3, one below the stored value.
            Assert.Equal(4, m_Sheet.Get<ComboBox>("comboBox3").SelectedIndex);
            Assert.Equal("2.5mW(4dBm)", m_Sheet.Cell(0, 11));
            Assert.Equal(Sheet.Text("HOLD_STRING_HALF_SIZE"), m_Sheet.Cell(0, 12));
            // The timeout word counts tenths, so 125 becomes "12.5".
            Assert.Equal("12.5", m_Sheet.Cell(0, 14));
            Assert.Equal("123456789ABCDEF0", m_Sheet.Cell(0, 6));
            Assert.Equal("1111222233334444", m_Sheet.Cell(1, 6));
            Assert.Equal(Sheet.Text("RELAY_STATION"), m_Sheet.Cell(1, 8));
            Assert.Equal(Sheet.Text("RESERVED_STATION"), m_Sheet.Cell(2, 8));
            // Word 1486 of P20P sets numericUpDown1, the number of registered slaves.
            Assert.Equal(2m, m_Sheet.Get<NumericUpDown>("numericUpDown1").Value);
            Assert.Equal("10", m_Sheet.Get<string[,]>("m_strSelfIPAddress")[0, 0]);
            Assert.Equal("5", m_Sheet.Get<string[,]>("m_strSelfIPAddress")[0, 3]);
            Assert.Equal("192", m_Sheet.Get<string[,]>("m_strPartnerIPAddress")[0, 0]);
        }

        [Fact]
        public void ReadSlaveFromTheGridFillsItsColumn()
        {
            // A slave's ID uses the same P10C word positions as the master's in P10P, so words 2,
            // 3, 5 and 6 give "0001000200030004".
            m_Unit.SetValue("P10C", 2, 1);
            m_Unit.SetValue("P10C", 3, 2);
            m_Unit.SetValue("P10C", 5, 3);
            m_Unit.SetValue("P10C", 6, 4);
            m_Unit.SetValue("P10C", 14, 1);       // power
            m_Unit.SetValue("P10C", 17, 25);      // timeout 2.5 s
            m_Unit.SetValue("P10C", 18, 1);       // error output: A contact
            m_Unit.SetValue("P10C", 19, 1);       // relay station
            m_Unit.SetValue("P50C", 0, 1);        // expansion 1: 16-point I/O
            m_Unit.SetValue("P50C", 19, 11);      // expansion 2: 4-channel analogue
            m_Unit.SetValue("EEPC", 0, 0x10);     // first initial count 10000
            m_Unit.SetValue("EEPC", 1, 0x27);

            ClickGrid(1, 1);

            Assert.Equal(Sheet.Text("MESSAGE_12"), m_Sheet.Messages[1]);
            Assert.Equal("0001000200030004", m_Sheet.Cell(1, 6));
            Assert.Equal("1.6mW(2dBm)", m_Sheet.Cell(1, 11));
            Assert.Equal("2.5", m_Sheet.Cell(1, 14));
            Assert.Equal(Sheet.Text("A_CONTACT"), m_Sheet.Cell(1, 13));
            Assert.Equal(Sheet.Text("RELAY_STATION"), m_Sheet.Cell(1, 8));
            Assert.Equal("32", m_Sheet.Cell(1, 9));
            Assert.Equal("4", m_Sheet.Cell(1, 10));
            // EEPC bytes come low byte first, so 0x10 and 0x27 make 0x2710, which is 10000.
            Assert.Equal("10000", m_Sheet.Get<string[,]>("m_strInitialValue")[0, 1]);
            Assert.Equal("2", m_Sheet.Get<string[,]>("m_strIncreaseNumber")[0, 1]);
        }

        [Fact]
        public void WriteMasterStoresTheSheetInTheUnit()
        {
            // The unit's stored word 0xAAAA equals the first word of the sheet's master ID, so the
            // write runs without the ID question that a mismatch raises.
            m_Unit.SetValue("P10P", 2, 0xAAAA);
            SetId(0, "AAAA000000000000");
            SetId(1, "0001000200030004");
            m_Sheet.Get<ComboBox>("comboBox1").SelectedItem = "9";
            m_Sheet.Grid[0, 14].Value = "30.5";
            m_Sheet.Grid[1, 8].Value = Sheet.Text("RELAY_STATION");

            m_Sheet.Get<Button>("button4").PerformClick();

            Assert.Equal(new[] { Sheet.Text("MESSAGE_24").Replace(Sheet.Text("SLAVE_STATION_N"), Sheet.Text("MASTER_STATION")), Sheet.Text("MESSAGE_29") },
                         m_Sheet.Messages);
            // comboBox1's "9" lands in word 4, and "30.5" is stored in tenths as 305.
            Assert.Equal(9, m_Unit.GetWord("P10P", 4));
            Assert.Equal(305, m_Unit.GetWord("P10P", 17));
            // Slave 1's ID is spread over words 1, 2, 13 and 14 of its block, so word 1 holds
            // 0x0001 and word 14 holds 0x0004. Word 5 set to 1 marks it as a relay station.
            Assert.Equal(0x0001, m_Unit.GetWord("P20P", 1));
            Assert.Equal(0x0004, m_Unit.GetWord("P20P", 14));
            Assert.Equal(1, m_Unit.GetWord("P20P", 5));
            // A successful write stamps row 27 of the station's column with the time.
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d$", (string)m_Sheet.Cell(0, 27));
        }

        [Fact]
        public void WriteSlaveFromTheGridStoresItsColumn()
        {
            // The preset 0x00AB matches the first word of the ID that is set for slave 1 below.
            m_Unit.SetValue("P10C", 2, 0x00AB);
            m_Unit.SetValue("P10C", 7, 1);        // mode: kept while the mode box has no choice
            m_Unit.SetValue("P10C", 14, 3);
            m_Unit.SetValue("P10C", 18, 3);
            SetId(1, "00AB000000000000");
            m_Sheet.Grid[1, 11].Value = "0.6mW(-2dBm)";
            m_Sheet.Grid[1, 14].Value = "7.5";
            m_Sheet.Grid[1, 13].Value = Sheet.Text("LIVE_SIGNAL");
            m_Sheet.Get<string[,]>("m_strInitialValue")[0, 1] = "70000";
            m_Sheet.Get<ComboBox>("comboBox8").SelectedIndex = -1;

            // Column 1, row 0 writes slave 1, which the message names as SLAVE_STATION plus "1".
            ClickGrid(1, 0);

            Assert.Equal(new[] { Sheet.Text("MESSAGE_24").Replace(Sheet.Text("SLAVE_STATION_N"), Sheet.Text("SLAVE_STATION") + "1"), Sheet.Text("MESSAGE_29") },
                         m_Sheet.Messages);
            // Word 7 keeps 1. The power "0.6mW(-2dBm)" is stored as 0, 7.5 seconds as 75 tenths,
            // and LIVE_SIGNAL as 0 in word 18, replacing both presets of 3.
            Assert.Equal(1, m_Unit.GetWord("P10C", 7));
            Assert.Equal(0, m_Unit.GetWord("P10C", 14));
            Assert.Equal(75, m_Unit.GetWord("P10C", 17));
            Assert.Equal(0, m_Unit.GetWord("P10C", 18));
            // 70000 = 0x00011170, low byte first
            Assert.Equal(new byte[] { 0x70, 0x11, 0x01, 0x00 },
                         new[] { m_Unit.GetByte("EEPC", 0), m_Unit.GetByte("EEPC", 1), m_Unit.GetByte("EEPC", 2), m_Unit.GetByte("EEPC", 3) });
            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d$", (string)m_Sheet.Cell(1, 27));
        }

        [Fact]
        public void ResetRowResetsMasterAndSlave()
        {
            // In row 2, column 0 sends RESEP to the master and column 3 sends RESEC to a slave,
            // and the unit records both in that order.
            ClickGrid(0, 2);
            ClickGrid(3, 2);

            Assert.Equal(new[] { "RESEP", "RESEC" }, m_Unit.Resets);
            Assert.Equal(new[] { Sheet.Text("MESSAGE_RESET_COMPLETE"), Sheet.Text("MESSAGE_RESET_COMPLETE") }, m_Sheet.Messages);
        }
        [Fact]
        public void NoPortChosenStopsReadAndWrite()
        {
            // Clearing the selection leaves no port chosen, although the tick listed one.
            m_Sheet.Get<ComboBox>("comboBox9").SelectedIndex = -1;
            SetId(1, "0001000200030004");

            m_Sheet.Get<Button>("button3").PerformClick();
            m_Sheet.Get<Button>("button4").PerformClick();

            // The read stops before asking; the write asks first.
            Assert.Equal(Sheet.Text("MESSAGE_105"), m_Sheet.Messages[0]);
            Assert.Equal(Sheet.Text("MESSAGE_105"), m_Sheet.Messages[2]);
            // There are exactly three messages: the read's MESSAGE_105, the write's question, then
            // the write's MESSAGE_105.
            Assert.Equal(3, m_Sheet.Messages.Count);
        }

        [Fact]
        public void ReadFromAPortNobodyAnswersFails()
        {
            string strSilent = Port + "0";
            // A new pseudo-terminal is opened, granted and unlocked, and its slave device is
            // linked under strSilent. Nothing reads or writes the descriptor iPty, so no reply
            // ever arrives.
            int iPty = posix_openpt(0x102);
            grantpt(iPty);
            unlockpt(iPty);
            symlink(Marshal.PtrToStringAnsi(ptsname(iPty)), strSilent);
            try
            {
                // The tick runs again after the link exists, so that comboBox9 can offer
                // strSilent.
                m_Sheet.Call("OnTick_FormsTimer", null, EventArgs.Empty);
                m_Sheet.Get<ComboBox>("comboBox9").SelectedItem = strSilent;

                m_Sheet.Get<Button>("button3").PerformClick();

                // The failed read reports MESSAGE_39 as its second message and must leave
                // serialPort1 closed.
                Assert.Equal(Sheet.Text("MESSAGE_39"), m_Sheet.Messages[1]);
                Assert.False(m_Sheet.Get<System.IO.Ports.SerialPort>("serialPort1").IsOpen);
            }
            finally
            {
                // The link and the descriptor are released even when an assertion fails.
                unlink(strSilent);
                close(iPty);
            }
        }

        [Fact]
        public void MasterWriteRefusesTooManyBitsOrBadOrDuplicateSlaveIds()
        {
            // With two registered slaves, columns 1 and 2 both take part in the checks.
            m_Sheet.Get<NumericUpDown>("numericUpDown1").Value = 2;
            // 2049 is refused with MESSAGE_22, while 2048 passes on to the ID checks.
            m_Sheet.Grid[0, 9].Value = "2049";
            m_Sheet.Get<Button>("button4").PerformClick();

            m_Sheet.Grid[0, 9].Value = "2048";
            // An ID of four digits instead of sixteen gives MESSAGE_93.
            SetId(1, "0001");
            SetId(2, "0001000200030004");
            m_Sheet.Get<Button>("button4").PerformClick();

            // Slave 1 now has slave 2's ID, and the duplicate is reported naming slave 2, between
            // MESSAGE_15 and MESSAGE_9.
            SetId(1, "0001000200030004");
            m_Sheet.Get<Button>("button4").PerformClick();

            Assert.Equal(new[] { Sheet.Text("MESSAGE_22"), Sheet.Text("MESSAGE_93"), Sheet.Text("MESSAGE_15") + Sheet.Text("SLAVE_STATION") + "2" + Sheet.Text("MESSAGE_9") },
                         m_Sheet.Messages);
            // None of the three attempts stored anything, so slave 1's first ID word is still 0.
            Assert.Equal(0, m_Unit.GetWord("P20P", 1));
        }

        [Fact]
        public void ChangedMasterIdAsksAndCancelWritesNothing()
        {
            m_Unit.SetValue("P10P", 2, 0xAAAA);
            SetId(0, "BBBB000000000000");
            SetId(1, "0001000200030004");
            m_Sheet.Get<ComboBox>("comboBox1").SelectedItem = "9";
            // The first dialog is answered OK and the ID question MESSAGE_94 is answered Cancel.
            m_Sheet.Reply(DialogResult.OK, DialogResult.Cancel);

            m_Sheet.Get<Button>("button4").PerformClick();

            Assert.Equal(Sheet.Text("MESSAGE_94"), m_Sheet.Messages[1]);
            Assert.Equal(2, m_Sheet.Messages.Count);
            Assert.Equal("BBBB000000000000", m_Sheet.Cell(0, 6));
            // Word 4 stays 0 although comboBox1 asks for 9, because cancelling writes nothing and
            // keeps the sheet's ID.
            Assert.Equal(0, m_Unit.GetWord("P10P", 4));
        }

        [Fact]
        public void UnitRejectsAWriteWithAWrongCheckByte()
        {
            // serialPort1 is opened here by hand, because bSendAckRecieve is called directly and
            // not through a button handler.
            System.IO.Ports.SerialPort port = m_Sheet.Get<System.IO.Ports.SerialPort>("serialPort1");
            byte[] bFrame = System.Text.Encoding.ASCII.GetBytes("\u0002WP40P005C" + new string('0', 4 * 22) + "0007\u0003\u0000");
            // b_crc_cal's check byte for the frame is stored in the last byte with its lowest bit
            // flipped, so the unit must refuse the frame and the send must return false.
            bFrame[bFrame.Length - 1] = (byte)(0x01 ^ (byte)m_Sheet.Call("b_crc_cal", bFrame.Length, bFrame));
            port.PortName = Port;
            port.Open();
            try
            {
                Assert.False((bool)m_Sheet.Call("bSendAckRecieve", bFrame, 300));

                // With the correct check byte, the same frame is acknowledged.
                bFrame[bFrame.Length - 1] = (byte)m_Sheet.Call("b_crc_cal", bFrame.Length, bFrame);
                Assert.True((bool)m_Sheet.Call("bSendAckRecieve", bFrame, 300));
            }
            finally
            {
                port.Close();
            }
        }

        /// <summary>
        /// These libc calls create the pseudo-terminal, link its name, and remove both again.
        /// </summary>
        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int symlink(string target, string link);
        [DllImport("libc")] private static extern int unlink(string path);
        [DllImport("libc")] private static extern int close(int fd);
    }
}

