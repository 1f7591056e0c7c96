/*
 * Packs the settings entered on the selected tab into fixed-size parameter blocks, and reads
 * parameter blocks back from a device over the serial port. The Utility builders read the tab's
 * grid, combo boxes and per-tab string arrays, then turn display text into numeric codes at fixed
 * word offsets, mostly by comparing it with ResourcesDat strings. The Target methods each build a
 * fixed STX/ETX command frame and pass it to usGetParameter. usGetParameter adds the check byte,
 * opens serialPort1 on the tab's chosen port, exchanges the frame through iSendRecieve and
 * converts the reply with vConvertToUShort3. All of them use tabControl1.SelectedIndex to pick the
 * per-tab arrays, so the tab being processed must be the selected one when they run.
 */
namespace SWL31_UT
{
    using System;
    using System.IO.Ports;
    using System.Management;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Packs up to 64 stations of the current tab into 15-word slots, with slot i starting at
        /// word i * 15. Only words 0 to 959 of the 1982 are ever touched, and the rest stay 0. Any
        /// cell that is null or fails to parse leaves its word at 0 from the array's
        /// initialisation.
        /// </summary>
        private ushort[] usGetUtilityP200(int iDummy)
        {
            ushort[] usData = new ushort[1982];
            int selectedIndex = this.tabControl1.SelectedIndex;
            for (int i = 0; i < 64; i++)
            {
                // The station whose index equals the group control's value gets words 0, 3, 4 and
                // 5 set to 0 and skips cells 8 to 10, but its hex cell 6 is still read below.
                if (this.m_NumericUpDownFreqGroup[selectedIndex].Value == i)
                {
                    usData[i * 15] = 0;
                    usData[(i * 15) + 3] = 0;
                    usData[(i * 15) + 4] = 0;
                    usData[(i * 15) + 5] = 0;
                }
                else
                {
                    ushort usColumn9;
                    // Cells 9 and 10 go through TryParse as decimal, so a null cell, non-numeric
                    // text or a value above 65535 leaves word 3 or 4 at 0 rather than throwing.
                    if ((this.m_DataGridView[selectedIndex][i + 1, 9].Value != null) && ushort.TryParse(this.m_DataGridView[selectedIndex][i + 1, 9].Value.ToString(), out usColumn9))
                    {
                        usData[(i * 15) + 3] = usColumn9;
                    }
                    ushort usColumn10;
                    if ((this.m_DataGridView[selectedIndex][i + 1, 10].Value != null) && ushort.TryParse(this.m_DataGridView[selectedIndex][i + 1, 10].Value.ToString(), out usColumn10))
                    {
                        usData[(i * 15) + 4] = usColumn10;
                    }
                    // The station kind in cell 8 sets two flag words: relay gives word 5 = 1 and
                    // word 11 = 0, reserved gives 0 and 1, and normal gives 0 and 0. Text matching
                    // none of the three resource strings writes neither word, so both stay 0, the
                    // same as normal.
                    if ((this.m_DataGridView[selectedIndex][i + 1, 8].Value != null) && (this.m_DataGridView[selectedIndex][i + 1, 8].Value != null))
                    {
                        if (this.m_DataGridView[selectedIndex][i + 1, 8].Value.ToString() == ResourcesDat.Instance.GetResource("RELAY_STATION"))
                        {
                            usData[(i * 15) + 5] = 1;
                            usData[(i * 15) + 11] = 0;
                        }
                        else if (this.m_DataGridView[selectedIndex][i + 1, 8].Value.ToString() == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                        {
                            usData[(i * 15) + 5] = 0;
                            usData[(i * 15) + 11] = 1;
                        }
                        else if (this.m_DataGridView[selectedIndex][i + 1, 8].Value.ToString() == ResourcesDat.Instance.GetResource("NORMAL_STATION"))
                        {
                            usData[(i * 15) + 5] = 0;
                            usData[(i * 15) + 11] = 0;
                        }
                    }
                }
                // A null cell 6 becomes "" and is skipped, so words 1, 2, 13 and 14 stay 0.
                string strHex = (this.m_DataGridView[selectedIndex][i + 1, 6].Value != null) ? this.m_DataGridView[selectedIndex][i + 1, 6].Value.ToString() : "";
                if ("" != strHex)
                {
                    ushort[] usParts = new ushort[] { 0, 0, 0, 0 };
                    // All four 4-digit parts are parsed before any is stored. A string shorter
                    // than 16 characters or with a non-hex digit throws inside the try, and then
                    // none of the four words is written; characters past the 16th are ignored. For
                    // example, "000100020003000A" gives word 1 = 1, word 2 = 2, word 13 = 3 and
                    // word 14 = 10.
                    try
                    {
                        usParts[0] = Convert.ToUInt16(strHex.Substring(0, 4), 16);
                        usParts[1] = Convert.ToUInt16(strHex.Substring(4, 4), 16);
                        usParts[2] = Convert.ToUInt16(strHex.Substring(8, 4), 16);
                        usParts[3] = Convert.ToUInt16(strHex.Substring(12, 4), 16);
                        usData[(i * 15) + 1] = usParts[0];
                        usData[(i * 15) + 2] = usParts[1];
                        usData[(i * 15) + 13] = usParts[2];
                        usData[(i * 15) + 14] = usParts[3];
                    }
                    catch
                    {
                    }
                }
            }
            return usData;
        }

        private ushort[] usGetUtilityP400(int iDummy)
        {
            // Builds the P400 block for the current tab. Every field is parsed on its own, and a
            // field that fails to parse is silently left at 0. Port, network, PC, request I/O and
            // request unit numbers are read as hex, and the timers are read as decimal.
            // Its words run up to 28, the system region output number.
            ushort[] usData = new ushort[29];
            int selectedIndex = this.tabControl1.SelectedIndex;
            // The four partner address parts fill words 0 to 3 as decimal text, so "192" gives
            // 192. A part that is non-numeric or above 65535 leaves its word at 0.
            for (int i = 0; i < 4; i++)
            {
                ushort usAddress;
                if (ushort.TryParse(this.m_strPartnerIPAddress[selectedIndex, i], out usAddress))
                {
                    usData[i] = usAddress;
                }
            }
            try
            {
                // The port number is hex, so the text "1F40" gives 8000. Words 5 and 6, between
                // the port and the network number, are never written and stay 0.
                ushort usPort = Convert.ToUInt16(this.m_strPartnerPortNumber[selectedIndex], 16);
                usData[4] = usPort;
            }
            catch
            {
            }
            try
            {
                ushort usNetwork = Convert.ToUInt16(this.m_strNetworkNumber[selectedIndex], 16);
                usData[7] = usNetwork;
            }
            catch
            {
            }
            try
            {
                ushort usPC = Convert.ToUInt16(this.m_strPCNumber[selectedIndex], 16);
                usData[8] = usPC;
            }
            catch
            {
            }
            try
            {
                ushort usRequestIO = Convert.ToUInt16(this.m_strRequestIONumber[selectedIndex], 16);
                usData[9] = usRequestIO;
            }
            catch
            {
            }
            try
            {
                ushort usRequestUnit = Convert.ToUInt16(this.m_strRequestUnitNumber[selectedIndex], 16);
                usData[10] = usRequestUnit;
            }
            catch
            {
            }
            try
            {
                // The timer in word 11 and the timeout in word 21 are decimal, unlike the hex
                // numbers just above. The same text "10" gives 10 here but 16 in word 7.
                ushort usManageTimer = Convert.ToUInt16(this.m_strCPUManageTimer[selectedIndex], 10);
                usData[11] = usManageTimer;
            }
            catch
            {
            }
            try
            {
                ushort usTimeOut = Convert.ToUInt16(this.m_strEthernetTimeOut[selectedIndex], 10);
                usData[21] = usTimeOut;
            }
            catch
            {
            }
            // usProtocol stays 0 when the protocol text fails to parse. Such a protocol also takes
            // the non-2 branch below, and word 22 stays 0.
            ushort usProtocol = 0;
            try
            {
                usProtocol = Convert.ToUInt16(this.m_strProtocol[selectedIndex], 10);
                usData[22] = usProtocol;
            }
            catch
            {
            }
            // The bit device kind sets the code in word 12 for input and word 14 for output: "L"
            // gives 2, "D" gives 10, and anything else gives 0. With protocol 2, the device
            // numbers are always read as hex. With any other protocol, "L" and "D" numbers are
            // read as decimal, and other kinds are still read as hex. For example, the text "100"
            // becomes 256 in the first case and 100 in the second.
            if (2 == usProtocol)
            {
                string strKind = this.m_strBitInputKind[selectedIndex];
                if (strKind == "L")
                {
                    usData[12] = 2;
                    try
                    {
                        ushort usInputNo = Convert.ToUInt16(this.m_strBitInputNo[selectedIndex], 16);
                        usData[13] = usInputNo;
                    }
                    catch
                    {
                    }
                }
                else if (strKind == "D")
                {
                    usData[12] = 10;
                    try
                    {
                        ushort usInputNo = Convert.ToUInt16(this.m_strBitInputNo[selectedIndex], 16);
                        usData[13] = usInputNo;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    usData[12] = 0;
                    try
                    {
                        ushort usInputNo = Convert.ToUInt16(this.m_strBitInputNo[selectedIndex], 16);
                        usData[13] = usInputNo;
                    }
                    catch
                    {
                    }
                }
                strKind = this.m_strBitOutputKind[selectedIndex];
                if (strKind == "L")
                {
                    usData[14] = 2;
                    try
                    {
                        ushort usOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[selectedIndex], 16);
                        usData[15] = usOutputNo;
                    }
                    catch
                    {
                    }
                }
                else if (strKind == "D")
                {
                    usData[14] = 10;
                    try
                    {
                        ushort usOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[selectedIndex], 16);
                        usData[15] = usOutputNo;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    usData[14] = 0;
                    try
                    {
                        ushort usOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[selectedIndex], 16);
                        usData[15] = usOutputNo;
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                string strKind = this.m_strBitInputKind[selectedIndex];
                if (strKind == "L")
                {
                    usData[12] = 2;
                    try
                    {
                        ushort usInputNo = Convert.ToUInt16(this.m_strBitInputNo[selectedIndex], 10);
                        usData[13] = usInputNo;
                    }
                    catch
                    {
                    }
                }
                else if (strKind == "D")
                {
                    usData[12] = 10;
                    try
                    {
                        ushort usInputNo = Convert.ToUInt16(this.m_strBitInputNo[selectedIndex], 10);
                        usData[13] = usInputNo;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    usData[12] = 0;
                    try
                    {
                        ushort usInputNo = Convert.ToUInt16(this.m_strBitInputNo[selectedIndex], 16);
                        usData[13] = usInputNo;
                    }
                    catch
                    {
                    }
                }
                strKind = this.m_strBitOutputKind[selectedIndex];
                if (strKind == "L")
                {
                    usData[14] = 2;
                    try
                    {
                        ushort usOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[selectedIndex], 10);
                        usData[15] = usOutputNo;
                    }
                    catch
                    {
                    }
                }
                else if (strKind == "D")
                {
                    usData[14] = 10;
                    try
                    {
                        ushort usOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[selectedIndex], 10);
                        usData[15] = usOutputNo;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    usData[14] = 0;
                    try
                    {
                        ushort usOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[selectedIndex], 16);
                        usData[15] = usOutputNo;
                    }
                    catch
                    {
                    }
                }
            }
            // The word input and output numbers go to words 17 and 19. They are decimal whatever
            // the protocol is, unlike the bit device numbers above.
            try
            {
                ushort usWordInput = Convert.ToUInt16(this.m_strWordInputNo[selectedIndex], 10);
                usData[17] = usWordInput;
            }
            catch
            {
            }
            try
            {
                ushort usWordOutput = Convert.ToUInt16(this.m_strWordOutputNo[selectedIndex], 10);
                usData[19] = usWordOutput;
            }
            catch
            {
            }
            try
            {
                ushort usRouteOutput = Convert.ToUInt16(this.m_strRouteOutputNo[selectedIndex], 10);
                usData[24] = usRouteOutput;
            }
            catch
            {
            }
            // Each try block writes only its own word, so the output (word 28) being handled
            // before the input (word 26) has no effect on the result.
            try
            {
                ushort usSystemOutput = Convert.ToUInt16(this.m_strSystemRegionOutputNo[selectedIndex], 10);
                usData[28] = usSystemOutput;
            }
            catch
            {
            }
            try
            {
                ushort usSystemInput = Convert.ToUInt16(this.m_strSystemRegionInputNo[selectedIndex], 10);
                usData[26] = usSystemInput;
            }
            catch
            {
            }
            return usData;
        }

        private ushort[] usGetUtilityP500(int iColumn)
        {
            // Builds the P500 block for one column: 8 units with 19 words each, which fills
            // words 0 to 151. Word 152 holds the number of units counted. Each unit uses
            // word 0 for its kind, word 1 for the reserved flag and word 2 for the hold mode, then
            // 4 channels of 4 words each starting at offset 3. For example, unit 1, channel 2
            // starts at word 19 + 3 + 8 = 30.
            ushort[] usData = new ushort[153];
            int selectedIndex = this.tabControl1.SelectedIndex;
            // Convert.ToInt32 is outside any try, so non-numeric text throws to the caller. A null
            // entry gives 0, which drops unit 0 from the count.
            int iIncreaseNumber = Convert.ToInt32(this.m_strIncreaseNumber[selectedIndex, iColumn]);
            ushort usCount = 0;
            for (int i = 0; i < 8; i++)
            {
                // The unit whose index equals iIncreaseNumber gets kind 0 and is not counted,
                // while every other unit is counted. So iIncreaseNumber 3 gives word 152 = 7, and
                // a value outside 0 to 7 leaves all 8 units counted. The reserved flag, hold mode
                // and channel words are still written for the excluded unit.
                if (i == iIncreaseNumber)
                {
                    usData[i * 19] = 0;
                }
                else
                {
                    usCount++;
                    // Only text equal to the AD4 resource string gives kind 11. Any other text,
                    // including null, gives 1.
                    if (this.m_strIncreaseDetail[selectedIndex, iColumn, i, 0] == ResourcesDat.Instance.GetResource("AD4_POINT_UNIT"))
                    {
                        usData[i * 19] = 11;
                    }
                    else
                    {
                        usData[i * 19] = 1;
                    }
                }
                if (this.m_strIncreaseDetail[selectedIndex, iColumn, i, 1] == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                {
                    usData[(i * 19) + 1] = 1;
                }
                else
                {
                    usData[(i * 19) + 1] = 0;
                }
                // Clear gives 0 and hold gives 1. Any other text, including null, gives 2, not 0.
                if (this.m_strIncreaseDetail[selectedIndex, iColumn, i, 2] == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
                {
                    usData[(i * 19) + 2] = 0;
                }
                else if (this.m_strIncreaseDetail[selectedIndex, iColumn, i, 2] == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
                {
                    usData[(i * 19) + 2] = 1;
                }
                else
                {
                    usData[(i * 19) + 2] = 2;
                }
                for (int j = 0; j < 4; j++)
                {
                    string strEnable = this.m_strADSetting[selectedIndex, iColumn, i, j, 0];
                    // The enable word is 1 only for the exact text "ON"; "on", "OFF" or null give
                    // 0.
                    if ((strEnable != null) && (strEnable == "ON"))
                    {
                        usData[(i * 19) + 3 + (j * 4)] = 1;
                    }
                    else
                    {
                        usData[(i * 19) + 3 + (j * 4)] = 0;
                    }
                    // Range codes run 1 to 6 in the order tested, and unmatched text gives 0. For
                    // example, unit 0, channel 1 has its range at word 0 + 3 + 4 + 1 = 8.
                    if (this.m_strADSetting[selectedIndex, iColumn, i, j, 1] == "0-5V")
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 1] = 1;
                    }
                    else if (this.m_strADSetting[selectedIndex, iColumn, i, j, 1] == "1-5V")
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 1] = 2;
                    }
                    else if (this.m_strADSetting[selectedIndex, iColumn, i, j, 1] == "0-20mA")
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 1] = 3;
                    }
                    else if (this.m_strADSetting[selectedIndex, iColumn, i, j, 1] == "4-20mA")
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 1] = 4;
                    }
                    else if (this.m_strADSetting[selectedIndex, iColumn, i, j, 1] == ResourcesDat.Instance.GetResource("USER_RANGE1"))
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 1] = 5;
                    }
                    else if (this.m_strADSetting[selectedIndex, iColumn, i, j, 1] == ResourcesDat.Instance.GetResource("USER_RANGE2"))
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 1] = 6;
                    }
                    else
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 1] = 0;
                    }
                    // The averaging kind is 1, 2 or 3 for the three resource strings, and 0 for
                    // anything else.
                    if (this.m_strADSetting[selectedIndex, iColumn, i, j, 2] == ResourcesDat.Instance.GetResource("NUMBER_OF_TIMES_AVERAGE"))
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 2] = 1;
                    }
                    else if (this.m_strADSetting[selectedIndex, iColumn, i, j, 2] == ResourcesDat.Instance.GetResource("TIME_AVERAGE"))
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 2] = 2;
                    }
                    else if (this.m_strADSetting[selectedIndex, iColumn, i, j, 2] == ResourcesDat.Instance.GetResource("MOVING_AVERAGE"))
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 2] = 3;
                    }
                    else
                    {
                        usData[((i * 19) + 3 + (j * 4)) + 2] = 0;
                    }
                    // This conversion is not guarded. Null gives 0, but non-numeric text or a
                    // value above 65535 throws out of the method, and the caller gets no block at
                    // all.
                    ushort usAverageValue = Convert.ToUInt16(this.m_strADSetting[selectedIndex, iColumn, i, j, 3]);
                    usData[((i * 19) + 3 + (j * 4)) + 3] = usAverageValue;
                }
            }
            // The count is stored only after the loop, once every unit has been checked against
            // iIncreaseNumber.
            usData[152] = usCount;
            return usData;
        }

        /// <summary>
        /// Packs two 32-bit initial values for one column into bytes 0 to 7 of a 256-byte buffer,
        /// least significant byte first. Bytes 8 to 255 stay 0.
        /// </summary>
        private byte[] bGetUtilityPL(int iColumn)
        {
            byte[] bData = new byte[256];
            int selectedIndex = this.tabControl1.SelectedIndex;
            // Convert.ToUInt32 reads decimal text and is not guarded. A negative, non-numeric or
            // over-range value throws to the caller, and null gives 0. For example, 305419896
            // (0x12345678) is stored as the bytes 0x78, 0x56, 0x34, 0x12.
            uint uiValue = Convert.ToUInt32(this.m_strInitialValue[selectedIndex, iColumn]);
            bData[0] = (byte) (uiValue & 0xff);
            bData[1] = (byte) ((uiValue >> 8) & 0xff);
            bData[2] = (byte) ((uiValue >> 16) & 0xff);
            bData[3] = (byte) ((uiValue >> 24) & 0xff);
            // The second value is split the same way into bytes 4 to 7.
            uiValue = Convert.ToUInt32(this.m_strInitialValue2[selectedIndex, iColumn]);
            bData[4] = (byte) (uiValue & 0xff);
            bData[5] = (byte) ((uiValue >> 8) & 0xff);
            bData[6] = (byte) ((uiValue >> 16) & 0xff);
            bData[7] = (byte) ((uiValue >> 24) & 0xff);
            return bData;
        }

        /// <summary>
        /// Packs one child's settings into 28 words. It takes them from the grid entries at index
        /// iChild, the tab's combo boxes and the per-child arrays. Words not assigned below stay 0.
        /// </summary>
        private ushort[] usGetUtilityP100Child(int iChild)
        {
            ushort[] usData = new ushort[28];
            int selectedIndex = this.tabControl1.SelectedIndex;
            for (int i = 0; i < usData.Length; i++)
            {
                usData[i] = 0;
            }
            // Grid entries 8, 9, 11, 12, 13 and 14 are read with Value.ToString() outside any try,
            // so each must hold a value or the call throws to the caller. Only entry 6 is guarded.
            usData[0] = this.us_string2ushort(this.m_DataGridView[selectedIndex][iChild, 9].Value.ToString());
            usData[4] = this.us_string2ushort(this.m_ComboBoxGroupNumber[selectedIndex].Text);
            usData[7] = (ushort) this.m_ComboBoxMode[selectedIndex].SelectedIndex;
            // The +1 makes the first item of the frequency combo give 1. No selection (index -1)
            // gives 0.
            usData[10] = (ushort) (this.m_ComboBoxUsedFreq[selectedIndex, 0].SelectedIndex + 1);
            usData[22] = this.m_usP199[selectedIndex, iChild];
            // The power text must match one of the five exact strings to give codes 0 to 4. Any
            // other text leaves word 14 at 0, the same as the lowest level.
            switch (this.m_DataGridView[selectedIndex][iChild, 11].Value.ToString())
            {
                case "0.6mW(-2dBm)":
                    usData[14] = 0;
                    break;

                case "1.6mW(2dBm)":
                    usData[14] = 1;
                    break;

                case "2.5mW(4dBm)":
                    usData[14] = 2;
                    break;

                case "4.0mW(6dBm)":
                    usData[14] = 3;
                    break;

                case "6.3mW(8dBm)":
                    usData[14] = 4;
                    break;
            }
            usData[15] = this.us_string2ushort(this.m_ComboBoxMaxRelay[selectedIndex].Text);
            // Hold modes map to 0 to 3. Unmatched text leaves word 16 at 0, the same as clear.
            if (this.m_DataGridView[selectedIndex][iChild, 12].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
            {
                usData[16] = 0;
            }
            else if (this.m_DataGridView[selectedIndex][iChild, 12].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
            {
                usData[16] = 1;
            }
            else if (this.m_DataGridView[selectedIndex][iChild, 12].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"))
            {
                usData[16] = 2;
            }
            else if (this.m_DataGridView[selectedIndex][iChild, 12].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"))
            {
                usData[16] = 3;
            }
            // The decimal value is scaled by 10 and truncated by the cast; double.TryParse uses
            // the current culture. So "2.5" gives 25, "0.15" gives 1, and unparsable text leaves
            // 0.
            double result = 0.0;
            if (double.TryParse(this.m_DataGridView[selectedIndex][iChild, 14].Value.ToString(), out result))
            {
                usData[17] = (ushort) (result * 10.0);
            }
            // A null entry 6 or a failing conversion is swallowed here, leaving word 5 at 0.
            try
            {
                usData[5] = this.us_string2ushort(this.m_DataGridView[selectedIndex][iChild, 6].Value.ToString());
            }
            catch
            {
            }
            // Live signal gives 0, A contact 1 and B contact 2. Unmatched text leaves 0, the same
            // as live signal.
            if (this.m_DataGridView[selectedIndex][iChild, 13].Value.ToString() == ResourcesDat.Instance.GetResource("LIVE_SIGNAL"))
            {
                usData[18] = 0;
            }
            else if (this.m_DataGridView[selectedIndex][iChild, 13].Value.ToString() == ResourcesDat.Instance.GetResource("A_CONTACT"))
            {
                usData[18] = 1;
            }
            else if (this.m_DataGridView[selectedIndex][iChild, 13].Value.ToString() == ResourcesDat.Instance.GetResource("B_CONTACT"))
            {
                usData[18] = 2;
            }
            // Only normal and relay are mapped. Any other text, such as reserved, leaves word 19
            // at 0, the same as normal.
            if (this.m_DataGridView[selectedIndex][iChild, 8].Value.ToString() == ResourcesDat.Instance.GetResource("NORMAL_STATION"))
            {
                usData[19] = 0;
            }
            else if (this.m_DataGridView[selectedIndex][iChild, 8].Value.ToString() == ResourcesDat.Instance.GetResource("RELAY_STATION"))
            {
                usData[19] = 1;
            }
            // Only the exact strings "1" and "2" give a pulse count. Anything else, including
            // null, gives 0.
            switch (this.m_strConfigPurseCount[selectedIndex, iChild])
            {
                case "1":
                    usData[20] = 1;
                    break;

                case "2":
                    usData[20] = 2;
                    break;

                default:
                    usData[20] = 0;
                    break;
            }
            // These conversions are not guarded. Null gives 0, but non-numeric or over-range text
            // throws to the caller.
            usData[21] = Convert.ToUInt16(this.m_strCountColumn[selectedIndex, iChild]);
            usData[23] = Convert.ToUInt16(this.m_strCountColumn2[selectedIndex, iChild]);
            return usData;
        }

        /// <summary>
        /// Each Target method builds a new 12-byte frame: STX, eight command bytes, ETX and a
        /// trailing 0. usGetParameter overwrites that 0 with the check byte, which is why a fresh
        /// array is made on every call. The result is null when no port is chosen or the exchange
        /// fails.
        /// </summary>
        private ushort[] usGetTargetP100Parent(int iChild)
        {
            byte[] bCommand = new byte[] { STX, 0x52, 0x50, 0x31, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
            return this.usGetParameter(bCommand);
        }

        private ushort[] usGetTargetP200Parent(int iChild)
        {
            byte[] bCommand = new byte[] { STX, 0x52, 0x50, 0x32, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
            return this.usGetParameter(bCommand);
        }

        private ushort[] usGetTargetP400Parent(int iChild)
        {
            byte[] bCommand = new byte[] { STX, 0x52, 0x50, 0x34, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
            return this.usGetParameter(bCommand);
        }

        /// <summary>
        /// This frame differs from the P-numbered parent frames at indexes 2 to 4, and has the same
        /// byte at index 5.
        /// </summary>
        private ushort[] usGetTargetScParent(int iChild)
        {
            byte[] bCommand = new byte[] { STX, 0x52, 0x53, 0x43, 0x20, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
            return this.usGetParameter(bCommand);
        }

        /// <summary>
        /// The child frames differ from the matching parent frames only at index 5.
        /// </summary>
        private ushort[] usGetTargetP100Child(int iChild)
        {
            byte[] bCommand = new byte[] { STX, 0x52, 0x50, 0x31, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
            return this.usGetParameter(bCommand);
        }

        private ushort[] usGetTargetP200Child(int iChild)
        {
            byte[] bCommand = new byte[] { STX, 0x52, 0x50, 0x32, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
            return this.usGetParameter(bCommand);
        }

        private ushort[] usGetTargetP500Child(int iChild)
        {
            byte[] bCommand = new byte[] { STX, 0x52, 0x50, 0x35, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
            return this.usGetParameter(bCommand);
        }

        /// <summary>
        /// Sends one command frame and returns the reply as ushort values. It returns null when no
        /// port is selected, when the reply is too short, or when any step throws.
        /// </summary>
        private ushort[] usGetParameter(byte[] bCommandP)
        {
            ushort[] usResult = null;
            byte[] bReceive = new byte[0x3000];
            int selectedIndex = this.tabControl1.SelectedIndex;
            // b_crc_cal gets the full frame length while the last byte is still 0. Its result is
            // stored into that last byte, so the caller's array is changed.
            bCommandP[bCommandP.Length - 1] = this.b_crc_cal(bCommandP.Length, bCommandP);
            // An empty port name shows MESSAGE_105 and skips all serial I/O, leaving the result
            // null.
            if ("" == this.m_ComboBoxPort[this.tabControl1.SelectedIndex].Text)
            {
                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_105"), this.m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                try
                {
                    this.serialPort1.PortName = this.m_ComboBoxPort[selectedIndex].Text;
                    // DiscardInBuffer right after Open drops bytes left from earlier traffic, so
                    // the read inside iSendRecieve starts with this exchange's reply.
                    this.serialPort1.WriteTimeout = 50;
                    this.serialPort1.ReadTimeout = 50;
                    this.serialPort1.Open();
                    this.serialPort1.DiscardInBuffer();
                    // The reply length minus 2, integer-divided by 4, gives the number of values.
                    // For example, 122 bytes gives 30 values. Fewer than 6 bytes gives 0, because
                    // C# division truncates toward zero (even -2 / 4 is 0), and the result then
                    // stays null.
                    int iCount = this.iSendRecieve(bCommandP, bReceive) - 2;
                    iCount /= 4;
                    if (0 < iCount)
                    {
                        usResult = this.vConvertToUShort3(bReceive, iCount);
                    }
                    // The port is closed after each exchange, because SerialPort throws if
                    // PortName is set while the port is open. The next call can then switch to
                    // another tab's port.
                    this.serialPort1.Close();
                }
                catch
                {
                    // The close is retried in its own try, so a failure while closing can't stop
                    // MESSAGE_39 from being shown. The method then returns null.
                    try
                    {
                        this.serialPort1.Close();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_39"), this.m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return usResult;
        }

        /// <summary>
        /// Uses the same check-byte, open, discard, exchange and close sequence as usGetParameter,
        /// with its own fixed frame.
        /// </summary>
        private byte[] bGetTargetPL(int iChild)
        {
            byte[] bResult = null;
            byte[] bCommand = new byte[] { STX, 0x52, 0x45, 0x45, 0x50, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
            byte[] bReceive = new byte[0x3000];
            int selectedIndex = this.tabControl1.SelectedIndex;
            // The check byte is computed with the last byte still 0 and then stored there, as in
            // usGetParameter.
            bCommand[bCommand.Length - 1] = this.b_crc_cal(bCommand.Length, bCommand);
            if ("" == this.m_ComboBoxPort[this.tabControl1.SelectedIndex].Text)
            {
                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_105"), this.m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The same 50 ms timeouts and the same close-and-report handling as usGetParameter
                // apply here.
                try
                {
                    this.serialPort1.PortName = this.m_ComboBoxPort[selectedIndex].Text;
                    this.serialPort1.WriteTimeout = 50;
                    this.serialPort1.ReadTimeout = 50;
                    this.serialPort1.Open();
                    this.serialPort1.DiscardInBuffer();
                    int iCount = this.iSendRecieve(bCommand, bReceive) - 2;
                    iCount /= 2;
                    this.serialPort1.Close();
                }
                catch
                {
                    try
                    {
                        this.serialPort1.Close();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_39"), this.m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Disposes the components container only when disposing is true. base.Dispose then
        /// releases the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
