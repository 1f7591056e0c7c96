/*
 * Reads four parameter blocks from a device over serialPort1, overlays values from the form's
 * grid, combo boxes and per-tab string arrays onto the received frames, and sends three of them
 * back as write frames. bWriteCommandParent opens the port for the read polls and closes it again.
 * It then checks the device ID against column 0 and the group columns, and reopens the port for
 * the writes. Each received frame is reused as its own write frame, so any word the form does not
 * supply keeps the value the device returned. The three writes are chained: a later block is sent
 * only if the earlier one was acknowledged, and the written-time cell and success message follow
 * only the last acknowledgement. A separate helper turns one byte into a pair of table entries.
 */
using System;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;



namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns whether the write chain was acknowledged. iTab picks the tab's controls and
        /// arrays, and iColumn picks only the grid column read for the power setting. A user cancel
        /// at the ID prompt returns true with nothing written. A duplicate ID throws, and so can
        /// parsing the self port number; both happen after the read port has been closed.
        /// </summary>
        private bool bWriteCommandParent(int iTab, int iColumn)
        {
            // Starts false and is overwritten by each acknowledgement result; each later write
            // runs only while it is still true.
            bool bRetAck = false;
            string[] strNode = { "", "" };
            // Set only when the user declines to replace the grid ID, which skips the whole write
            // section.
            bool bLineError = false;
            // Only words 2, 3, 5 and 6 of usP10Data are ever stored. The array lengths size the
            // receive buffers and the length fields of the write frames.
            ushort[] usP10Data = new ushort[32];
            ushort[] usP20Data = new ushort[1487];
            ushort[] usP40Data = new ushort[23];
            ushort[] usSCData = new ushort[16];
            // Each poll frame is STX, nine command bytes, ETX and a final byte that gets the check
            // value computed below. The four frames differ only in bytes 2 to 4.
            byte[] bPollCommandP10 = new byte[] { 
				STX,
				0x52,
				0x50,
				0x31,
				0x30,
				0x50,
				0x30,
				0x30,
				0x30,
				0x30,
				ETX,
				0
			 };
            byte[] bPollCommandP20 = new byte[] { 
				STX,
				0x52,
				0x50,
				0x32,
				0x30,
				0x50,
				0x30,
				0x30,
				0x30,
				0x30,
				ETX,
				0
			 };
            byte[] bPollCommandP40 = new byte[] {
				STX, 0x52, 0x50, 0x34, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30,
				ETX, 0
			};
            byte[] bPollCommandSC = new byte[] {
				STX,
				0x52,
				0x53,
				0x43,
				0x20,
				0x50,
				0x30,
				0x30,
				0x30,
				0x30,
				ETX,
				0
			 };
            // Each receive buffer holds 12 frame bytes plus four bytes per word, for example 12 +
            // 32*4 = 140 bytes for P10 and 12 + 1487*4 = 5960 for P20. The same buffer is edited
            // and sent back, so the write frame has the same length as the read reply.
            byte[] bReceiveP10 = new byte[12 + usP10Data.Length * 4];
            byte[] bReceiveP20 = new byte[12 + usP20Data.Length * 4];
            byte[] bReceiveP40 = new byte[12 + usP40Data.Length * 4];
            byte[] bReceiveSC = new byte[12 + usSCData.Length * 4];
            // Indexed by each 4-bit nibble of a block's byte length to fill bytes 6 to 9 of a
            // write frame, high nibble first.
            byte[] CommandChars = new byte[] {
				0x30,
				0x31,
				0x32,
				0x33,
				0x34,
				0x35,
				0x36,
				0x37,
				0x38,
				0x39,
				0x41,
				0x42,
				0x43,
				0x44,
				0x45,
				0x46
			 };
            // b_crc_cal is given the full frame length while the last byte is still 0, and the
            // result is then stored in that last byte.
            bPollCommandP10[bPollCommandP10.Length - 1] = b_crc_cal(bPollCommandP10.Length, bPollCommandP10);
            bPollCommandP20[bPollCommandP20.Length - 1] = b_crc_cal(bPollCommandP20.Length, bPollCommandP20);
            bPollCommandP40[bPollCommandP40.Length - 1] = b_crc_cal(bPollCommandP40.Length, bPollCommandP40);
            bPollCommandSC[bPollCommandSC.Length - 1] = b_crc_cal(bPollCommandSC.Length, bPollCommandSC);
            // Payload lengths in bytes for the write frames: 128 for P10, 5948 for P20 and 92 for
            // P40. No SC length is needed because the SC block is never written.
            int iP10Length = usP10Data.Length * 4;
            int iP20Length = usP20Data.Length * 4;
            int iP40Length = usP40Data.Length * 4;
            // DiscardInBuffer drops bytes left from earlier traffic so the first reply read
            // belongs to the first poll.
            serialPort1.PortName = m_ComboBoxPort[iTab].Text;
            serialPort1.WriteTimeout = 3000;
            serialPort1.ReadTimeout = 50;
            serialPort1.Open();
            serialPort1.DiscardInBuffer();
            // The four polls run in order on one open port, each reply landing in its receive
            // buffer. The returned values are not used here; whatever each buffer holds afterwards
            // is what the rest of the method parses and sends back.
            iSendRecieve2(bPollCommandP10, bReceiveP10);
            iSendRecieve2(bPollCommandP20, bReceiveP20);
            iSendRecieve2(bPollCommandP40, bReceiveP40);
            iSendRecieve2(bPollCommandSC, bReceiveSC);
            // The port is closed before the UI checks, so a prompt or an exception below does not
            // hold it open. It is reopened just before the first write.
            serialPort1.Close();
            // The second argument of uiConvertToUShort is a word index within the block, running
            // up to 31 here and 1486 for P20. Words 18 to 20, 31 and 29 of the P10 reply are kept
            // in per-tab fields.
            this.m_usP121_Ad[iTab, 0] = uiConvertToUShort(bReceiveP10, 18);
            this.m_usP121_Ad[iTab, 1] = uiConvertToUShort(bReceiveP10, 19);
            this.m_usP121_Ad[iTab, 2] = uiConvertToUShort(bReceiveP10, 20);
            this.m_usP198[iTab] = uiConvertToUShort(bReceiveP10, 31);
            this.m_usP199[iTab, 0] = uiConvertToUShort(bReceiveP10, 29);
            // Words 2, 3, 5 and 6 form the device ID, each formatted as four uppercase hex digits.
            // Example: 0x0012, 0xABCD, 0x0000 and 0x00FF give "0012ABCD000000FF".
            usP10Data[2] = uiConvertToUShort(bReceiveP10, 2);
            usP10Data[3] = uiConvertToUShort(bReceiveP10, 3);
            usP10Data[5] = uiConvertToUShort(bReceiveP10, 5);
            usP10Data[6] = uiConvertToUShort(bReceiveP10, 6);
            // Grid cells are addressed [column, row]; column 0 is this tab's own entry and row 6
            // holds the ID. An empty cell takes the device ID, while a null cell is not equal to
            // "" and so falls through to the mismatch prompt.
            if (object.Equals(m_DataGridView[iTab][0, 6].Value, ""))
            {
                m_DataGridView[iTab][0, 6].Value = usP10Data[2].ToString("X4") + usP10Data[3].ToString("X4") + usP10Data[5].ToString("X4") + usP10Data[6].ToString("X4");
            }
            else if (!object.Equals(m_DataGridView[iTab][0, 6].Value, (usP10Data[2].ToString("X4") + usP10Data[3].ToString("X4") + usP10Data[5].ToString("X4") + usP10Data[6].ToString("X4"))))
            {
                // On OK the grid ID is replaced by the device ID. On Cancel nothing is written and
                // the method returns true.
                if (DialogResult.OK == MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_94"), this.m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    m_DataGridView[iTab][0, 6].Value = usP10Data[2].ToString("X4") + usP10Data[3].ToString("X4") + usP10Data[5].ToString("X4") + usP10Data[6].ToString("X4");
                }
                else
                {
                    bLineError = true;
                    bRetAck = true;
                }
            }
            if (!bLineError)
            {
                // The outer loop runs only for column 0. Its ID is compared with the ID in columns
                // 1 up to the frequency group count, on the tab selected in tabControl1 rather
                // than tab iTab; a count of 3 checks columns 1, 2 and 3. Both sides are trimmed,
                // so " 0012" and "0012" match.
                for (int i = 0; i < 1; i++)
                {
                    strNode[0] = m_DataGridView[tabControl1.SelectedIndex][i, 6].Value.ToString();
                    strNode[0] = strNode[0].Trim();
                    for (int j = i + 1; j <= this.m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value; j++)
                    {
                        // A null group cell counts as an empty string.
                        strNode[1] = (m_DataGridView[tabControl1.SelectedIndex][j, 6].Value != null) ? m_DataGridView[tabControl1.SelectedIndex][j, 6].Value.ToString() : "";
                        strNode[1] = strNode[1].Trim();
                        if (strNode[0] == strNode[1])
                        {
                            // The matching cell is selected and put into edit mode, and the
                            // exception message includes that column's row 4 value.
                            m_DataGridView[tabControl1.SelectedIndex][j, 6].Selected = true;
                            m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                            throw new Exception(ResourcesDat.Instance.GetResource("MESSAGE_15") + m_DataGridView[tabControl1.SelectedIndex][j, 4].Value.ToString() + ResourcesDat.Instance.GetResource("MESSAGE_9"));
                        }
                    }
                }

                ushort usGroupNumber;
                // A group number from 0 to 15 goes to P10 word 4; a ushort cannot be negative, so
                // only the upper bound is checked. Text that is out of range or not a number
                // leaves the device's word as read.
                if (ushort.TryParse(this.m_ComboBoxGroupNumber[iTab].Text, out usGroupNumber) && (usGroupNumber <= 15))
                {
                    this.vConvertTobyte(bReceiveP10, usGroupNumber, 4);
                }
                // SelectedIndex + 1 turns "no selection" (-1) into 0, which the range check
                // rejects. Indexes 0 to 14 give channels 1 to 15, and the same value is written to
                // words 10, 11 and 12.
                ushort usChannel = (ushort)(this.m_ComboBoxUsedFreq[iTab, 0].SelectedIndex + 1);
                if ((1 <= usChannel) && (usChannel <= 15))
                {
                    this.vConvertTobyte(bReceiveP10, usChannel, 10);
                    this.vConvertTobyte(bReceiveP10, usChannel, 11);
                    this.vConvertTobyte(bReceiveP10, usChannel, 12);
                }
                // Power is the only setting read from column iColumn rather than 0. The five
                // listed texts map to codes 0 to 4 in word 14; any other text leaves the word
                // unchanged.
                string strPower = this.m_DataGridView[iTab][iColumn, 11].Value.ToString();
                if (strPower != null)
                {
                    switch (strPower)
                    {
                        case "0.6mW(-2dBm)":
                            this.vConvertTobyte(bReceiveP10, 0, 14);
                            break;

                        case "1.6mW(2dBm)":
                            this.vConvertTobyte(bReceiveP10, 1, 14);
                            break;

                        case "2.5mW(4dBm)":
                            this.vConvertTobyte(bReceiveP10, 2, 14);
                            break;

                        case "4.0mW(6dBm)":
                            this.vConvertTobyte(bReceiveP10, 3, 14);
                            break;

                        case "6.3mW(8dBm)":
                            this.vConvertTobyte(bReceiveP10, 4, 14);
                            break;
                    }
                }

                ushort usMaxRelay;
                // A max relay count from 0 to 3 goes to word 15; other text leaves it unchanged.
                if (ushort.TryParse(this.m_ComboBoxMaxRelay[iTab].Text, out usMaxRelay) && ((0 <= usMaxRelay) && (usMaxRelay <= 3)))
                {
                    this.vConvertTobyte(bReceiveP10, usMaxRelay, 15);
                }
                // The four hold and clear choices map to codes 0 to 3 in word 16. An unmatched
                // text writes nothing.
                if (this.m_DataGridView[iTab][0, 12].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
                {
                    this.vConvertTobyte(bReceiveP10, 0, 16);
                }
                else if (this.m_DataGridView[iTab][0, 12].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
                {
                    this.vConvertTobyte(bReceiveP10, 1, 16);
                }
                else if (this.m_DataGridView[iTab][0, 12].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"))
                {
                    this.vConvertTobyte(bReceiveP10, 2, 16);
                }
                else if (this.m_DataGridView[iTab][0, 12].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"))
                {
                    this.vConvertTobyte(bReceiveP10, 3, 16);
                }
                double dTimeout;
                // Row 14 is scaled by 10 and truncated, so "2.5" gives 25 and "12.34" gives 123. A
                // result above 9999 is not written to word 17.
                if (double.TryParse(this.m_DataGridView[iTab][0, 14].Value.ToString(), out dTimeout))
                {
                    dTimeout *= 10.0;
                    ushort usTimeout = (ushort)dTimeout;
                    if (usTimeout <= 9999)
                    {
                        this.vConvertTobyte(bReceiveP10, usTimeout, 17);
                    }
                }
                // The four self IP octets are written to words 21 to 24 only if all of them parse
                // and none exceeds 255. The loop stops at the first bad octet, and then none are
                // written.
                ushort[] usSelfIP = new ushort[4];
                bool bSelfIPValid = true;
                for (int k = 0; (k < usSelfIP.Length) && bSelfIPValid; k++)
                {
                    if (ushort.TryParse(this.m_strSelfIPAddress[iTab, k], out usSelfIP[k]))
                    {
                        if (255 < usSelfIP[k])
                        {
                            bSelfIPValid = false;
                        }
                    }
                    else
                    {
                        bSelfIPValid = false;
                    }
                }
                if (bSelfIPValid)
                {
                    this.vConvertTobyte(bReceiveP10, usSelfIP[0], 21);
                    this.vConvertTobyte(bReceiveP10, usSelfIP[1], 22);
                    this.vConvertTobyte(bReceiveP10, usSelfIP[2], 23);
                    this.vConvertTobyte(bReceiveP10, usSelfIP[3], 24);
                }
                // The self port text is parsed as hexadecimal without a catch, so "1F40" gives
                // 8000. Non-hex text throws out of the method.
                ushort usSelfPort = Convert.ToUInt16(m_strSelfPortNumber[iTab], 16);
                this.vConvertTobyte(bReceiveP10, usSelfPort, 30);
                ushort[] usSubnetMask = new ushort[4];
                bool bSubnetMaskValid = true;
                for (int n = 0; (n < usSelfIP.Length) && bSubnetMaskValid; n++)
                {
                    if (ushort.TryParse(this.m_strSubnetMask[iTab, n], out usSubnetMask[n]))
                    {
                        if (255 < usSubnetMask[n])
                        {
                            bSubnetMaskValid = false;
                        }
                        switch (n)
                        {
                            case 0:
                                if (usSubnetMask[n] >= 128)
                                {
                                    continue;
                                }
                                bSubnetMaskValid = false;
                                break;

                            case 3:
                                if (254 >= usSubnetMask[n])
                                {
                                    continue;
                                }
                                bSubnetMaskValid = false;
                                break;
                        }
                        continue;
                    }
                    bSubnetMaskValid = false;
                }
                if (bSubnetMaskValid)
                {
                    this.vConvertTobyte(bReceiveP10, usSubnetMask[0], 25);
                    this.vConvertTobyte(bReceiveP10, usSubnetMask[1], 26);
                    this.vConvertTobyte(bReceiveP10, usSubnetMask[2], 27);
                    this.vConvertTobyte(bReceiveP10, usSubnetMask[3], 28);
                }

                // Reopened with the same settings for the three writes.
                serialPort1.PortName = this.m_ComboBoxPort[iTab].Text;
                serialPort1.WriteTimeout = 3000;
                serialPort1.ReadTimeout = 50;
                serialPort1.Open();
                serialPort1.DiscardInBuffer();
                // The P10 reply becomes the write frame. Byte 1 is set to 0x57, and bytes 6 to 9
                // get the length 128 = 0x0080 as CommandChars[0], [0], [8], [0]. ETX and a new
                // check byte then go at the end, and the reply's other header bytes are kept.
                bReceiveP10[1] = 0x57;
                bReceiveP10[6] = CommandChars[iP10Length >> 12 & 0xf];
                bReceiveP10[7] = CommandChars[iP10Length >> 8 & 0xf];
                bReceiveP10[8] = CommandChars[iP10Length >> 4 & 0xf];
                bReceiveP10[9] = CommandChars[iP10Length & 0xf];
                bReceiveP10[bReceiveP10.Length - 2] = ETX;
                bReceiveP10[bReceiveP10.Length - 1] = b_crc_cal(bReceiveP10.Length, bReceiveP10);
                // The second argument differs per block: 500 here, 300 for P20 and 30 for P40.
                bRetAck = bSendAckRecieve(bReceiveP10, 500);
                // P20 holds 64 entries of 15 words, entry o starting at word o*15, and grid column
                // 1 + o feeds entry o. For example, entry 2 uses words 30 to 44.
                for (int o = 0; o < 64; o++)
                {
                    // Entries at or beyond the frequency group count get zero in their words 3, 4
                    // and 5. Their ID words below are still filled if the column has ID text.
                    if (this.m_NumericUpDownFreqGroup[iTab].Value <= o)
                    {
                        this.vConvertTobyte(bReceiveP20, 0, (o * 15) + 3);
                        this.vConvertTobyte(bReceiveP20, 0, (o * 15) + 4);
                        this.vConvertTobyte(bReceiveP20, 0, (o * 15) + 5);
                    }
                    else
                    {
                        ushort usBitNumber;
                        // Row 9 gives the bit number and row m_iRowWordNumber gives the word
                        // number. Cells that are null or not numbers leave the device's words
                        // unchanged.
                        if ((m_DataGridView[iTab][1 + o, 9].Value != null) && ushort.TryParse(m_DataGridView[iTab][1 + o, 9].Value.ToString(), out usBitNumber))
                        {
                            this.vConvertTobyte(bReceiveP20, usBitNumber, (o * 15) + 3);
                        }
                        ushort usWordNumber;
                        if ((m_DataGridView[iTab][1 + o, m_iRowWordNumber].Value != null) && ushort.TryParse(m_DataGridView[iTab][1 + o, m_iRowWordNumber].Value.ToString(), out usWordNumber))
                        {
                            this.vConvertTobyte(bReceiveP20, usWordNumber, (o * 15) + 4);
                        }
                        // The station kind in row 8 sets the flag pair at words 5 and 11: relay
                        // 1/0, reserved 0/1, normal 0/0. Any other text leaves both unchanged.
                        if (this.m_DataGridView[iTab][1 + o, 8].Value != null)
                        {
                            if (this.m_DataGridView[iTab][1 + o, 8].Value.ToString() == ResourcesDat.Instance.GetResource("RELAY_STATION"))
                            {
                                this.vConvertTobyte(bReceiveP20, 1, (o * 15) + 5);
                                this.vConvertTobyte(bReceiveP20, 0, (o * 15) + 11);
                            }
                            else if (this.m_DataGridView[iTab][1 + o, 8].Value.ToString() == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                            {
                                this.vConvertTobyte(bReceiveP20, 0, (o * 15) + 5);
                                this.vConvertTobyte(bReceiveP20, 1, (o * 15) + 11);
                            }
                            else if (this.m_DataGridView[iTab][1 + o, 8].Value.ToString() == ResourcesDat.Instance.GetResource("NORMAL_STATION"))
                            {
                                this.vConvertTobyte(bReceiveP20, 0, (o * 15) + 5);
                                this.vConvertTobyte(bReceiveP20, 0, (o * 15) + 11);
                            }
                        }
                    }
                    // A 16-digit hex ID is split into four 4-digit parts written to words 1, 2, 13
                    // and 14 of the entry. All four are parsed before any is written, so a short
                    // or non-hex ID writes none and its exception is swallowed. Characters past
                    // the sixteenth are ignored.
                    string strMakeID = (this.m_DataGridView[iTab][1 + o, 6].Value != null) ? this.m_DataGridView[iTab][1 + o, 6].Value.ToString() : "";
                    if ("" != strMakeID)
                    {
                        ushort[] usMakeID = new ushort[4];
                        try
                        {
                            usMakeID[0] = Convert.ToUInt16(strMakeID.Substring(0, 4), 16);
                            usMakeID[1] = Convert.ToUInt16(strMakeID.Substring(4, 4), 16);
                            usMakeID[2] = Convert.ToUInt16(strMakeID.Substring(8, 4), 16);
                            usMakeID[3] = Convert.ToUInt16(strMakeID.Substring(12, 4), 16);
                            this.vConvertTobyte(bReceiveP20, usMakeID[0], (o * 15) + 1);
                            this.vConvertTobyte(bReceiveP20, usMakeID[1], (o * 15) + 2);
                            this.vConvertTobyte(bReceiveP20, usMakeID[2], (o * 15) + 13);
                            this.vConvertTobyte(bReceiveP20, usMakeID[3], (o * 15) + 14);
                        }
                        catch
                        {
                        }
                    }
                    // Word 12 of an entry is never changed in this method, so the stored value is
                    // the device's own.
                    this.m_usP2nn_rT[iTab, o] = uiConvertToUShort(bReceiveP20, (o * 15) + 12);
                }
                // Word 1486 lies after the 64 entries, which end at word 959, and is stored as
                // read.
                this.m_usP398[iTab] = uiConvertToUShort(bReceiveP20, 1486);
                // The frame is rebuilt the same way as for P10; the length 5948 = 0x173C becomes
                // CommandChars[1], [7], [3], [12].
                bReceiveP20[1] = 0x57;
                bReceiveP20[6] = CommandChars[iP20Length >> 12 & 0xf];
                bReceiveP20[7] = CommandChars[iP20Length >> 8 & 0xf];
                bReceiveP20[8] = CommandChars[iP20Length >> 4 & 0xf];
                bReceiveP20[9] = CommandChars[iP20Length & 0xf];
                bReceiveP20[bReceiveP20.Length - 2] = ETX;
                bReceiveP20[bReceiveP20.Length - 1] = b_crc_cal(bReceiveP20.Length, bReceiveP20);
                if (bRetAck)
                {
                    bRetAck = bSendAckRecieve(bReceiveP20, 300);
                }
                // Partner IP octets go to P40 words 0 to 3 one by one. Unlike the self IP, each
                // parsed value is written without a 255 limit, and a bad octet skips only itself.
                for (int p = 0; p < 4; p++)
                {
                    ushort usPartnerIP;
                    if (ushort.TryParse(this.m_strPartnerIPAddress[iTab, p], out usPartnerIP))
                    {
                        this.vConvertTobyte(bReceiveP40, usPartnerIP, p);
                    }
                }
                // Each setting below has its own try, so text that fails to parse or exceeds 65535
                // leaves only that word as the device sent it. The partner port (word 4), network
                // (7), PC (8), request I/O (9) and request unit (10) numbers are hex. The two
                // timers (11 and 21) and the protocol (22) are decimal.
                try
                {
                    ushort usPartnerPort = Convert.ToUInt16(this.m_strPartnerPortNumber[iTab], 16);
                    this.vConvertTobyte(bReceiveP40, usPartnerPort, 4);
                }
                catch
                {
                }
                try
                {
                    ushort usNetworkNumber = Convert.ToUInt16(this.m_strNetworkNumber[iTab], 16);
                    this.vConvertTobyte(bReceiveP40, usNetworkNumber, 7);
                }
                catch
                {
                }
                try
                {
                    ushort usPCNumber = Convert.ToUInt16(this.m_strPCNumber[iTab], 16);
                    this.vConvertTobyte(bReceiveP40, usPCNumber, 8);
                }
                catch
                {
                }
                try
                {
                    ushort usRequestIONumber = Convert.ToUInt16(this.m_strRequestIONumber[iTab], 16);
                    this.vConvertTobyte(bReceiveP40, usRequestIONumber, 9);
                }
                catch
                {
                }
                try
                {
                    ushort usRequestUnitNumber = Convert.ToUInt16(this.m_strRequestUnitNumber[iTab], 16);
                    this.vConvertTobyte(bReceiveP40, usRequestUnitNumber, 10);
                }
                catch
                {
                }
                try
                {
                    ushort usCPUManageTimer = Convert.ToUInt16(this.m_strCPUManageTimer[iTab], 10);
                    this.vConvertTobyte(bReceiveP40, usCPUManageTimer, 11);
                }
                catch
                {
                }
                try
                {
                    ushort usEthernetTimeOut = Convert.ToUInt16(this.m_strEthernetTimeOut[iTab], 10);
                    this.vConvertTobyte(bReceiveP40, usEthernetTimeOut, 21);
                }
                catch
                {
                }
                // usProtocol stays 0 when the protocol text fails to parse, and that selects the else
                // branch below.
                ushort usProtocol = 0;
                try
                {
                    usProtocol = Convert.ToUInt16(this.m_strProtocol[iTab], 10);
                    this.vConvertTobyte(bReceiveP40, usProtocol, 22);
                }
                catch
                {
                }
                // The protocol value decides how the bit device numbers are parsed. Kind "L"
                // stores code 2, kind "D" stores 10, and any other kind stores 0.
                if (2 == usProtocol)
                {
                    // Under protocol 2 the bit input and output numbers are parsed as hex for
                    // every kind, so "100" gives 256. The input kind goes to word 12 and its
                    // number to 13; the output kind goes to 14 and its number to 15.
                    string strKind = this.m_strBitInputKind[iTab];
                    if (strKind == "L")
                    {
                        this.vConvertTobyte(bReceiveP40, 2, 12);
                        try
                        {
                            ushort usBitInputNo = Convert.ToUInt16(this.m_strBitInputNo[iTab], 16);
                            this.vConvertTobyte(bReceiveP40, usBitInputNo, 13);
                        }
                        catch
                        {
                        }
                    }
                    else if (strKind == "D")
                    {
                        this.vConvertTobyte(bReceiveP40, 10, 12);
                        try
                        {
                            ushort usBitInputNo = Convert.ToUInt16(this.m_strBitInputNo[iTab], 16);
                            this.vConvertTobyte(bReceiveP40, usBitInputNo, 13);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.vConvertTobyte(bReceiveP40, 0, 12);
                        try
                        {
                            ushort usBitInputNo = Convert.ToUInt16(this.m_strBitInputNo[iTab], 16);
                            this.vConvertTobyte(bReceiveP40, usBitInputNo, 13);
                        }
                        catch
                        {
                        }
                    }
                    strKind = this.m_strBitOutputKind[iTab];
                    if (strKind == "L")
                    {
                        this.vConvertTobyte(bReceiveP40, 2, 14);
                        try
                        {
                            ushort usBitOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 16);
                            this.vConvertTobyte(bReceiveP40, usBitOutputNo, 15);
                        }
                        catch
                        {
                        }
                    }
                    else if (strKind == "D")
                    {
                        this.vConvertTobyte(bReceiveP40, 10, 14);
                        try
                        {
                            ushort usBitOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 16);
                            this.vConvertTobyte(bReceiveP40, usBitOutputNo, 15);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.vConvertTobyte(bReceiveP40, 0, 14);
                        try
                        {
                            ushort usBitOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 16);
                            this.vConvertTobyte(bReceiveP40, usBitOutputNo, 15);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // For any other protocol, kinds "L" and "D" parse their numbers as decimal, so
                    // "100" gives 100. An unmatched kind still parses hex.
                    string strKind = this.m_strBitInputKind[iTab];
                    if (strKind == "L")
                    {
                        this.vConvertTobyte(bReceiveP40, 2, 12);
                        try
                        {
                            ushort usBitInputNo = Convert.ToUInt16(this.m_strBitInputNo[iTab], 10);
                            this.vConvertTobyte(bReceiveP40, usBitInputNo, 13);
                        }
                        catch
                        {
                        }
                    }
                    else if (strKind == "D")
                    {
                        this.vConvertTobyte(bReceiveP40, 10, 12);
                        try
                        {
                            ushort usBitInputNo = Convert.ToUInt16(this.m_strBitInputNo[iTab], 10);
                            this.vConvertTobyte(bReceiveP40, usBitInputNo, 13);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.vConvertTobyte(bReceiveP40, 0, 12);
                        try
                        {
                            ushort usBitInputNo = Convert.ToUInt16(this.m_strBitInputNo[iTab], 16);
                            this.vConvertTobyte(bReceiveP40, usBitInputNo, 13);
                        }
                        catch
                        {
                        }
                    }
                    strKind = this.m_strBitOutputKind[iTab];
                    if (strKind == "L")
                    {
                        this.vConvertTobyte(bReceiveP40, 2, 14);
                        try
                        {
                            ushort usBitOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 10);
                            this.vConvertTobyte(bReceiveP40, usBitOutputNo, 15);
                        }
                        catch
                        {
                        }
                    }
                    else if (strKind == "D")
                    {
                        this.vConvertTobyte(bReceiveP40, 10, 14);
                        try
                        {
                            ushort usBitOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 10);
                            this.vConvertTobyte(bReceiveP40, usBitOutputNo, 15);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.vConvertTobyte(bReceiveP40, 0, 14);
                        try
                        {
                            ushort usBitOutputNo = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 16);
                            this.vConvertTobyte(bReceiveP40, usBitOutputNo, 15);
                        }
                        catch
                        {
                        }
                    }
                }
                // The word input and output numbers, the route output number and the two system
                // region numbers are decimal. They go to words 17, 19, 24, 28 and 26, and a failed
                // parse leaves the device's value.
                try
                {
                    ushort usWordInputNo = Convert.ToUInt16(this.m_strWordInputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveP40, usWordInputNo, 17);
                }
                catch
                {
                }
                try
                {
                    ushort usWordOutputNo = Convert.ToUInt16(this.m_strWordOutputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveP40, usWordOutputNo, 19);
                }
                catch
                {
                }
                try
                {
                    ushort usRouteOutputNo = Convert.ToUInt16(this.m_strRouteOutputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveP40, usRouteOutputNo, 24);
                }
                catch
                {
                }
                try
                {
                    ushort usSystemRegionOutputNo = Convert.ToUInt16(this.m_strSystemRegionOutputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveP40, usSystemRegionOutputNo, 28);
                }
                catch
                {
                }
                try
                {
                    ushort usSystemRegionInputNo = Convert.ToUInt16(this.m_strSystemRegionInputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveP40, usSystemRegionInputNo, 26);
                }
                catch
                {
                }
                // The frame is rebuilt for P40 with length 92 = 0x005C, that is CommandChars[0],
                // [0], [5], [12].
                bReceiveP40[1] = 0x57;
                bReceiveP40[6] = CommandChars[iP40Length >> 12 & 0xf];
                bReceiveP40[7] = CommandChars[iP40Length >> 8 & 0xf];
                bReceiveP40[8] = CommandChars[iP40Length >> 4 & 0xf];
                bReceiveP40[9] = CommandChars[iP40Length & 0xf];
                bReceiveP40[bReceiveP40.Length - 2] = ETX;
                bReceiveP40[bReceiveP40.Length - 1] = b_crc_cal(bReceiveP40.Length, bReceiveP40);
                if (bRetAck)
                {
                    bRetAck = bSendAckRecieve(bReceiveP40, 30);
                }
                // The written-time cell in column 0 is stamped and the completion message shown
                // only when all three writes were acknowledged.
                if (bRetAck)
                {
                    m_DataGridView[iTab][0, m_iRowWrittenTimer].Value = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_29"), this.m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            // On the Cancel path the port is already closed from after the polls.
            serialPort1.Close();
            return bRetAck;
        }
        

		/// <summary>
		/// Returns a 16-bit value whose high byte is the table entry for bData's high nibble and
		/// whose low byte is the entry for its low nibble. For example, 0x3C gives usHexDigits[3] =
		/// 0x33 and usHexDigits[12] = 0x63, so the result is 0x3363. Entries 10 to 15 are 0x61 to
		/// 0x66, not the 0x41 to 0x46 used in CommandChars.
		/// </summary>
		private ushort ui16GetStoreHash(byte bData)
		{
			ushort usHash = 0;
			ushort[] usHexDigits = new ushort[] {
				0x30,
				0x31,
				0x32,
				0x33,
				0x34,
				0x35,
				0x36,
				0x37,
				0x38,
				0x39,
				0x61,
				0x62,
				0x63,
				0x64,
				0x65,
				0x66
			 };
			usHash = usHexDigits[(bData >> 4) & 15];
			// The shift yields an int, so it is cast back to ushort before the low byte is added.
			usHash = (ushort) (usHash << 8);
			usHash = (ushort) (usHash + usHexDigits[bData & 15]);
			return usHash;
		}
    }
}
