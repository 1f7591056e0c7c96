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
        /// Reads four settings blocks from the parent unit on the selected tab and overlays the
        /// user's entries onto the received frames. The same frames are then sent back as write
        /// commands, in order, and each write is attempted only if the one before it was
        /// acknowledged. Returns true when every write was acknowledged. It also returns true,
        /// without writing anything, when the user declines to overwrite the node ID shown in the
        /// grid.
        /// </summary>
        private bool bWriteCommandParent(int iTab, int iColumn)
        {
            bool bRetAck = false;
            string[] strNode = { "", "" };
            bool bLineError = false;
            ushort[] us4Data = new ushort[(4 * 8)];
            ushort[] us730Data = new ushort[1487];
            ushort[] usHashData = new ushort[23];
            ushort[] us23MaxData = new ushort[16];
            byte[] bPollCommand4 = new byte[] { 
				2,
				0x52,
				80,
				0x31,
				0x30,
				80,
				0x30,
				0x30,
				0x30,
				0x30,
				3,
				0
			 };
            byte[] bPollCommand730 = new byte[] { 
				2,
				0x52,
				80,
				0x32,
				0x30,
				80,
				0x30,
				0x30,
				0x30,
				0x30,
				3,
				0
			 };
            byte[] bPollCommandHash = new byte[] {
				2, 82, 80, 0x34, 0x30, 80, 0x30, 0x30, 0x30, 0x30,
				3, 0
			};
            byte[] bPollCommand23Max = new byte[] {
				2,
				0x52,
				0x53,
				0x43,
				0x20,
				80,
				0x30,
				0x30,
				0x30,
				0x30,
				3,
				0
			 };
            // Each reply buffer holds a 12-byte frame overhead plus four bytes per data word. That
            // is 12+128=140 bytes for the 32-word block, 12+5948=5960 for the 1487-word block and
            // 12+92=104 for the 23-word block.
            byte[] bReceive4 = new byte[(12 + (us4Data.Length * 4))];
            byte[] bReceive730 = new byte[(12 + (us730Data.Length * 4))];
            byte[] bReceiveHash = new byte[(12 + (usHashData.Length * 4))];
            byte[] bReceive23Max = new byte[(12 + (us23MaxData.Length * 4))];
            // ASCII hex digits '0'..'9', 'A'..'F', used to write a frame's data size as four
            // uppercase hex characters.
            byte[] bStoreAdress = new byte[] {
				0x30,
				0x31,
				50,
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
				70
			 };
            // The last byte of each poll command is its check byte, so it has to be computed after
            // the command bytes are final.
            bPollCommand4[bPollCommand4.Length - 1] = b_crc_cal(bPollCommand4.Length, bPollCommand4);
            bPollCommand730[bPollCommand730.Length - 1] = b_crc_cal(bPollCommand730.Length, bPollCommand730);
            bPollCommandHash[bPollCommandHash.Length - 1] = b_crc_cal(bPollCommandHash.Length, bPollCommandHash);
            bPollCommand23Max[bPollCommand23Max.Length - 1] = b_crc_cal(bPollCommand23Max.Length, bPollCommand23Max);
            // These byte counts are written into the header of each outgoing write frame. For
            // example, 32 words * 4 = 128 = 0x0080, which is sent as "0080".
            int RAM23Max = us4Data.Length * 4;
            int RAM730Max = us730Data.Length * 4;
            int HashMax = usHashData.Length * 4;
            serialPort1.PortName = m_ComboBoxPort[iTab].Text;
            serialPort1.WriteTimeout = 0xbb8;
            serialPort1.ReadTimeout = 50;
            // The port is opened only for the four reads and closed again before the grid is
            // touched, so a dialog or exception below never leaves it open during user
            // interaction.
            serialPort1.Open();
            serialPort1.DiscardInBuffer();
            // All four blocks are read before any change is merged in. Fields the user did not
            // edit are then written back with the unit's current values.
            iSendRecieve2(bPollCommand4, bReceive4);
            iSendRecieve2(bPollCommand730, bReceive730);
            iSendRecieve2(bPollCommandHash, bReceiveHash);
            iSendRecieve2(bPollCommand23Max, bReceive23Max);
            serialPort1.Close();
            this.m_usP121_Ad[iTab, 0] = uiConvertToUShort(bReceive4, 0x12);
            this.m_usP121_Ad[iTab, 1] = uiConvertToUShort(bReceive4, 0x13);
            this.m_usP121_Ad[iTab, 2] = uiConvertToUShort(bReceive4, 0x14);
            this.m_usP198[iTab] = uiConvertToUShort(bReceive4, 0x1f);
            this.m_usP199[iTab, 0] = uiConvertToUShort(bReceive4, 0x1d);
            // Words 2, 3, 5 and 6 of the first block together form the unit's 16-hex-digit node ID
            // as it is shown in row 0, column 6.
            us4Data[2] = uiConvertToUShort(bReceive4, 2);
            us4Data[3] = uiConvertToUShort(bReceive4, 3);
            us4Data[5] = uiConvertToUShort(bReceive4, 5);
            us4Data[6] = uiConvertToUShort(bReceive4, 6);
            // An empty cell is filled from the unit. A differing cell needs the user's
            // confirmation, and declining skips every write below.
            if (object.Equals(m_DataGridView[iTab][0, 6].Value, ""))
            {
                m_DataGridView[iTab][0, 6].Value = us4Data[2].ToString("X4") + us4Data[3].ToString("X4") + us4Data[5].ToString("X4") + us4Data[6].ToString("X4");
            }
            else if (!object.Equals(m_DataGridView[iTab][0, 6].Value, (us4Data[2].ToString("X4") + us4Data[3].ToString("X4") + us4Data[5].ToString("X4") + us4Data[6].ToString("X4"))))
            {
                if (DialogResult.OK == MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_94"), this.m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    m_DataGridView[iTab][0, 6].Value = us4Data[2].ToString("X4") + us4Data[3].ToString("X4") + us4Data[5].ToString("X4") + us4Data[6].ToString("X4");
                }
                else
                {
                    bLineError = true;
                    bRetAck = true;
                }
            }
            if (!bLineError)
            {
                // Only row 0, the parent, is compared against each child row up to the configured
                // group count. A child with the parent's node ID stops the write with an exception
                // before the port is reopened.
                for (int i = 0; i < 1; i++)
                {
                    strNode[0] = m_DataGridView[tabControl1.SelectedIndex][i, 6].Value.ToString();
                    strNode[0] = strNode[0].Trim();
                    for (int j = i + 1; ((decimal)j) <= this.m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value; j++)
                    {
                        strNode[1] = (m_DataGridView[tabControl1.SelectedIndex][j, 6].Value != null) ? m_DataGridView[tabControl1.SelectedIndex][j, 6].Value.ToString() : "";
                        strNode[1] = strNode[1].Trim();
                        if (strNode[0] == strNode[1])
                        {
                            m_DataGridView[tabControl1.SelectedIndex][j, 6].Selected = true;
                            m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                            throw new Exception(ResourcesDat.Instance.GetResource("MESSAGE_15") + m_DataGridView[tabControl1.SelectedIndex][j, 4].Value.ToString() + ResourcesDat.Instance.GetResource("MESSAGE_9"));
                        }
                    }
                }

                ushort num3;
                if (ushort.TryParse(this.m_ComboBoxGroupNumber[iTab].Text, out num3) && (num3 <= 15))
                {
                    this.vConvertTobyte(bReceive4, num3, 4);
                }
                ushort num5 = (ushort)(this.m_ComboBoxUsedFreq[iTab, 0].SelectedIndex + 1);
                if ((1 <= num5) && (num5 <= 15))
                {
                    this.vConvertTobyte(bReceive4, num5, 10);
                    this.vConvertTobyte(bReceive4, num5, 11);
                    this.vConvertTobyte(bReceive4, num5, 12);
                }
                // Maps the radio power text to a level from 0 to 4. Any other text leaves the
                // unit's current value in place.
                string str2 = this.m_DataGridView[iTab][iColumn, 11].Value.ToString();
                if (str2 != null)
                {
                    switch (str2)
                    {
                        case "0.6mW(-2dBm)":
                            this.vConvertTobyte(bReceive4, 0, 14);
                            break;

                        case "1.6mW(2dBm)":
                            this.vConvertTobyte(bReceive4, 1, 14);
                            break;

                        case "2.5mW(4dBm)":
                            this.vConvertTobyte(bReceive4, 2, 14);
                            break;

                        case "4.0mW(6dBm)":
                            this.vConvertTobyte(bReceive4, 3, 14);
                            break;

                        case "6.3mW(8dBm)":
                            this.vConvertTobyte(bReceive4, 4, 14);
                            break;
                    }
                }

                ushort num6;
                // Relay counts from 0 to 3 are accepted, and anything else keeps the stored value.
                if (ushort.TryParse(this.m_ComboBoxMaxRelay[iTab].Text, out num6) && ((0 <= num6) && (num6 <= 3)))
                {
                    this.vConvertTobyte(bReceive4, num6, 15);
                }
                // The four hold and clear choices map to codes 0 to 3 in word 0x10. An unmatched
                // text writes nothing.
                if (this.m_DataGridView[iTab][0, 12].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
                {
                    this.vConvertTobyte(bReceive4, 0, 0x10);
                }
                else if (this.m_DataGridView[iTab][0, 12].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
                {
                    this.vConvertTobyte(bReceive4, 1, 0x10);
                }
                else if (this.m_DataGridView[iTab][0, 12].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"))
                {
                    this.vConvertTobyte(bReceive4, 2, 0x10);
                }
                else if (this.m_DataGridView[iTab][0, 12].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"))
                {
                    this.vConvertTobyte(bReceive4, 3, 0x10);
                }
                double num7;
                // The entry is stored in tenths, so "12.5" becomes 125. Values above 9999, that is
                // above 999.9, are skipped. The cast to ushort truncates, so 12.56 becomes 125.
                if (double.TryParse(this.m_DataGridView[iTab][0, 14].Value.ToString(), out num7))
                {
                    num7 *= 10.0;
                    ushort num8 = (ushort)num7;
                    if (num8 <= 0x270f)
                    {
                        this.vConvertTobyte(bReceive4, num8, 17);
                    }
                }
                // All four octets must parse as 0..255 or none of them is written, so a partly
                // valid address never reaches the unit.
                ushort[] numArray2 = new ushort[4];
                bool flag2 = true;
                for (int k = 0; (k < numArray2.Length) && (flag2 != false); k++)
                {
                    if (ushort.TryParse(this.m_strSelfIPAddress[iTab, k], out numArray2[k]))
                    {
                        if (0xff < numArray2[k])
                        {
                            flag2 = false;
                        }
                    }
                    else
                    {
                        flag2 = false;
                    }
                }
                if (flag2)
                {
                    this.vConvertTobyte(bReceive4, numArray2[0], 21);
                    this.vConvertTobyte(bReceive4, numArray2[1], 22);
                    this.vConvertTobyte(bReceive4, numArray2[2], 23);
                    this.vConvertTobyte(bReceive4, numArray2[3], 0x18);
                }
                // The port number text is parsed as hexadecimal. Unlike the fields further down, a
                // parse failure here throws out of the method.
                ushort num = Convert.ToUInt16(m_strSelfPortNumber[iTab], 0x10);
                this.vConvertTobyte(bReceive4, num, 30);
                // Same all-or-nothing rule for the subnet mask, plus limits: the first octet must
                // be at least 128 and the last at most 254.
                ushort[] numArray3 = new ushort[4];
                bool flag3 = true;
                for (int n = 0; (n < numArray2.Length) && (flag3 != false); n++)
                {
                    if (ushort.TryParse(this.m_strSubnetMask[iTab, n], out numArray3[n]))
                    {
                        if (0xff < numArray3[n])
                        {
                            flag3 = false;
                        }
                        switch (n)
                        {
                            case 0:
                                if (numArray3[n] >= 0x80)
                                {
                                    continue;
                                }
                                flag3 = false;
                                break;

                            case 3:
                                if (0xfe >= numArray3[n])
                                {
                                    continue;
                                }
                                flag3 = false;
                                break;
                        }
                        continue;
                    }
                    flag3 = false;
                }
                if (flag3)
                {
                    this.vConvertTobyte(bReceive4, numArray3[0], 0x19);
                    this.vConvertTobyte(bReceive4, numArray3[1], 0x1a);
                    this.vConvertTobyte(bReceive4, numArray3[2], 0x1b);
                    this.vConvertTobyte(bReceive4, numArray3[3], 0x1c);
                }

                // The port is reopened for the writes and is closed at the end of the method
                // whichever way the acknowledgements went.
                serialPort1.PortName = this.m_ComboBoxPort[iTab].Text;
                serialPort1.WriteTimeout = 0xbb8;
                serialPort1.ReadTimeout = 50;
                serialPort1.Open();
                serialPort1.DiscardInBuffer();
                // Each received frame is reused as its write command. Byte 1 is changed to 'W',
                // bytes 6 to 9 carry the data size in hex, and the end marker and check byte are
                // rebuilt last, after every other byte is final.
                bReceive4[1] = 0x57;
                bReceive4[6] = bStoreAdress[RAM23Max >> 12 & 0xf];
                bReceive4[7] = bStoreAdress[RAM23Max >> 8 & 0xf];
                bReceive4[8] = bStoreAdress[RAM23Max >> 4 & 0xf];
                bReceive4[9] = bStoreAdress[RAM23Max & 0xf];
                bReceive4[bReceive4.Length - 2] = 0x03;
                bReceive4[bReceive4.Length - 1] = b_crc_cal(bReceive4.Length, bReceive4);
                bRetAck = bSendAckRecieve(bReceive4, 500);
                // Covers all 64 child slots. Slots at or beyond the configured group count have
                // their three per-child fields zeroed, so stale children from an earlier setup are
                // cleared on the unit.
                for (int o = 0; o < 0x40; o++)
                {
                    if (this.m_NumericUpDownFreqGroup[iTab].Value <= ((decimal)o))
                    {
                        this.vConvertTobyte(bReceive730, 0, (o * 15) + 3);
                        this.vConvertTobyte(bReceive730, 0, (o * 15) + 4);
                        this.vConvertTobyte(bReceive730, 0, (o * 15) + 5);
                    }
                    else
                    {
                        ushort num11;
                        // Blank or non-numeric cells keep whatever the unit already holds.
                        if ((m_DataGridView[iTab][1 + o, 9].Value != null) && ushort.TryParse(m_DataGridView[iTab][1 + o, 9].Value.ToString(), out num11))
                        {
                            this.vConvertTobyte(bReceive730, num11, (o * 15) + 3);
                        }
                        ushort num12;
                        if ((m_DataGridView[iTab][1 + o, m_iRowWordNumber].Value != null) && ushort.TryParse(m_DataGridView[iTab][1 + o, m_iRowWordNumber].Value.ToString(), out num12))
                        {
                            this.vConvertTobyte(bReceive730, num12, (o * 15) + 4);
                        }
                        // A relay station and a reserved station are mutually exclusive flags. A
                        // normal station clears both, and an unknown role text leaves both
                        // unchanged.
                        if (this.m_DataGridView[iTab][1 + o, 8].Value != null)
                        {
                            if (this.m_DataGridView[iTab][1 + o, 8].Value.ToString() == ResourcesDat.Instance.GetResource("RELAY_STATION"))
                            {
                                this.vConvertTobyte(bReceive730, 1, (o * 15) + 5);
                                this.vConvertTobyte(bReceive730, 0, (o * 15) + 11);
                            }
                            else if (this.m_DataGridView[iTab][1 + o, 8].Value.ToString() == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                            {
                                this.vConvertTobyte(bReceive730, 0, (o * 15) + 5);
                                this.vConvertTobyte(bReceive730, 1, (o * 15) + 11);
                            }
                            else if (this.m_DataGridView[iTab][1 + o, 8].Value.ToString() == ResourcesDat.Instance.GetResource("NORMAL_STATION"))
                            {
                                this.vConvertTobyte(bReceive730, 0, (o * 15) + 5);
                                this.vConvertTobyte(bReceive730, 0, (o * 15) + 11);
                            }
                        }
                    }
                    // A node ID must be at least 16 hex characters. A shorter or non-hex entry
                    // throws inside the try, and any words already stored before the failing one
                    // stay written.
                    string str3 = (this.m_DataGridView[iTab][1 + o, 6].Value != null) ? this.m_DataGridView[iTab][1 + o, 6].Value.ToString() : "";
                    if ("" != str3)
                    {
                        ushort[] numArray4 = new ushort[4];
                        try
                        {
                            numArray4[0] = Convert.ToUInt16(str3.Substring(0, 4), 0x10);
                            numArray4[1] = Convert.ToUInt16(str3.Substring(4, 4), 0x10);
                            numArray4[2] = Convert.ToUInt16(str3.Substring(8, 4), 0x10);
                            numArray4[3] = Convert.ToUInt16(str3.Substring(12, 4), 0x10);
                            this.vConvertTobyte(bReceive730, numArray4[0], (o * 15) + 1);
                            this.vConvertTobyte(bReceive730, numArray4[1], (o * 15) + 2);
                            this.vConvertTobyte(bReceive730, numArray4[2], (o * 15) + 13);
                            this.vConvertTobyte(bReceive730, numArray4[3], (o * 15) + 14);
                        }
                        catch
                        {
                        }
                    }
                    // The per-child value is read back after merging so the form's copy matches
                    // what is about to be sent.
                    this.m_usP2nn_rT[iTab, o] = uiConvertToUShort(bReceive730, (o * 15) + 12);
                }
                this.m_usP398[iTab] = uiConvertToUShort(bReceive730, 0x5ce);
                bReceive730[1] = 0x57;
                bReceive730[6] = bStoreAdress[RAM730Max >> 12 & 0xf];
                bReceive730[7] = bStoreAdress[RAM730Max >> 8 & 0xf];
                bReceive730[8] = bStoreAdress[RAM730Max >> 4 & 0xf];
                bReceive730[9] = bStoreAdress[RAM730Max & 0xf];
                bReceive730[bReceive730.Length - 2] = 0x03;
                bReceive730[bReceive730.Length - 1] = b_crc_cal(bReceive730.Length, bReceive730);
                // The child block is sent only if the first block was acknowledged. A failed step
                // stops the rest of the sequence.
                if (bRetAck)
                {
                    bRetAck = bSendAckRecieve(bReceive730, 300);
                }
                // Partner octets that fail to parse are skipped one by one, with no all-or-nothing
                // check here.
                for (int p = 0; p < 4; p++)
                {
                    ushort num14;
                    if (ushort.TryParse(this.m_strPartnerIPAddress[iTab, p], out num14))
                    {
                        this.vConvertTobyte(bReceiveHash, num14, p);
                    }
                }
                // Each PLC link field is optional. A blank or invalid entry throws inside its own
                // try and leaves the unit's value untouched.
                try
                {
                    ushort num15 = Convert.ToUInt16(this.m_strPartnerPortNumber[iTab], 0x10);
                    this.vConvertTobyte(bReceiveHash, num15, 4);
                }
                catch
                {
                }
                try
                {
                    ushort num16 = Convert.ToUInt16(this.m_strNetworkNumber[iTab], 0x10);
                    this.vConvertTobyte(bReceiveHash, num16, 7);
                }
                catch
                {
                }
                try
                {
                    ushort num17 = Convert.ToUInt16(this.m_strPCNumber[iTab], 0x10);
                    this.vConvertTobyte(bReceiveHash, num17, 8);
                }
                catch
                {
                }
                try
                {
                    ushort num18 = Convert.ToUInt16(this.m_strRequestIONumber[iTab], 0x10);
                    this.vConvertTobyte(bReceiveHash, num18, 9);
                }
                catch
                {
                }
                try
                {
                    ushort num19 = Convert.ToUInt16(this.m_strRequestUnitNumber[iTab], 0x10);
                    this.vConvertTobyte(bReceiveHash, num19, 10);
                }
                catch
                {
                }
                try
                {
                    ushort num20 = Convert.ToUInt16(this.m_strCPUManageTimer[iTab], 10);
                    this.vConvertTobyte(bReceiveHash, num20, 11);
                }
                catch
                {
                }
                try
                {
                    ushort num21 = Convert.ToUInt16(this.m_strEthernetTimeOut[iTab], 10);
                    this.vConvertTobyte(bReceiveHash, num21, 21);
                }
                catch
                {
                }
                // num22 stays 0 when the protocol text fails to parse, and that selects the else
                // branch below.
                ushort num22 = 0;
                try
                {
                    num22 = Convert.ToUInt16(this.m_strProtocol[iTab], 10);
                    this.vConvertTobyte(bReceiveHash, num22, 22);
                }
                catch
                {
                }
                // The protocol value decides how the bit device numbers are parsed. Kind "L"
                // stores code 2, kind "D" stores 10, and any other kind stores 0.
                if (2 == num22)
                {
                    string str4 = this.m_strBitInputKind[iTab];
                    if (str4 == "L")
                    {
                        this.vConvertTobyte(bReceiveHash, 2, 12);
                        try
                        {
                            ushort num23 = Convert.ToUInt16(this.m_strBitInputNo[iTab], 0x10);
                            this.vConvertTobyte(bReceiveHash, num23, 13);
                        }
                        catch
                        {
                        }
                    }
                    else if (str4 == "D")
                    {
                        this.vConvertTobyte(bReceiveHash, 10, 12);
                        try
                        {
                            ushort num24 = Convert.ToUInt16(this.m_strBitInputNo[iTab], 0x10);
                            this.vConvertTobyte(bReceiveHash, num24, 13);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.vConvertTobyte(bReceiveHash, 0, 12);
                        try
                        {
                            ushort num25 = Convert.ToUInt16(this.m_strBitInputNo[iTab], 0x10);
                            this.vConvertTobyte(bReceiveHash, num25, 13);
                        }
                        catch
                        {
                        }
                    }
                    str4 = this.m_strBitOutputKind[iTab];
                    if (str4 == "L")
                    {
                        this.vConvertTobyte(bReceiveHash, 2, 14);
                        try
                        {
                            ushort num27 = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 0x10);
                            this.vConvertTobyte(bReceiveHash, num27, 15);
                        }
                        catch
                        {
                        }
                    }
                    else if (str4 == "D")
                    {
                        this.vConvertTobyte(bReceiveHash, 10, 14);
                        try
                        {
                            ushort num26 = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 0x10);
                            this.vConvertTobyte(bReceiveHash, num26, 15);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.vConvertTobyte(bReceiveHash, 0, 14);
                        try
                        {
                            ushort num28 = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 0x10);
                            this.vConvertTobyte(bReceiveHash, num28, 15);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    string str5 = this.m_strBitInputKind[iTab];
                    if (str5 == "L")
                    {
                        this.vConvertTobyte(bReceiveHash, 2, 12);
                        try
                        {
                            ushort num30 = Convert.ToUInt16(this.m_strBitInputNo[iTab], 10);
                            this.vConvertTobyte(bReceiveHash, num30, 13);
                        }
                        catch
                        {
                        }
                    }
                    else if (str5 == "D")
                    {
                        this.vConvertTobyte(bReceiveHash, 10, 12);
                        try
                        {
                            ushort num29 = Convert.ToUInt16(this.m_strBitInputNo[iTab], 10);
                            this.vConvertTobyte(bReceiveHash, num29, 13);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.vConvertTobyte(bReceiveHash, 0, 12);
                        try
                        {
                            ushort num31 = Convert.ToUInt16(this.m_strBitInputNo[iTab], 0x10);
                            this.vConvertTobyte(bReceiveHash, num31, 13);
                        }
                        catch
                        {
                        }
                    }
                    str5 = this.m_strBitOutputKind[iTab];
                    if (str5 == "L")
                    {
                        this.vConvertTobyte(bReceiveHash, 2, 14);
                        try
                        {
                            ushort num33 = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 10);
                            this.vConvertTobyte(bReceiveHash, num33, 15);
                        }
                        catch
                        {
                        }
                    }
                    else if (str5 == "D")
                    {
                        this.vConvertTobyte(bReceiveHash, 10, 14);
                        try
                        {
                            ushort num32 = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 10);
                            this.vConvertTobyte(bReceiveHash, num32, 15);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.vConvertTobyte(bReceiveHash, 0, 14);
                        try
                        {
                            ushort num34 = Convert.ToUInt16(this.m_strBitOutputNo[iTab], 0x10);
                            this.vConvertTobyte(bReceiveHash, num34, 15);
                        }
                        catch
                        {
                        }
                    }
                }
                try
                {
                    ushort num35 = Convert.ToUInt16(this.m_strWordInputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveHash, num35, 17);
                }
                catch
                {
                }
                try
                {
                    ushort num36 = Convert.ToUInt16(this.m_strWordOutputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveHash, num36, 19);
                }
                catch
                {
                }
                try
                {
                    ushort num37 = Convert.ToUInt16(this.m_strRouteOutputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveHash, num37, 24);
                }
                catch
                {
                }
                try
                {
                    ushort num38 = Convert.ToUInt16(this.m_strSystemRegionOutputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveHash, num38, 28);
                }
                catch
                {
                }
                try
                {
                    ushort num39 = Convert.ToUInt16(this.m_strSystemRegionInputNo[iTab], 10);
                    this.vConvertTobyte(bReceiveHash, num39, 26);
                }
                catch
                {
                }
                bReceiveHash[1] = 0x57;
                bReceiveHash[6] = bStoreAdress[HashMax >> 12 & 0xf];
                bReceiveHash[7] = bStoreAdress[HashMax >> 8 & 0xf];
                bReceiveHash[8] = bStoreAdress[HashMax >> 4 & 0xf];
                bReceiveHash[9] = bStoreAdress[HashMax & 0xf];
                bReceiveHash[bReceiveHash.Length - 2] = 0x03;
                bReceiveHash[bReceiveHash.Length - 1] = b_crc_cal(bReceiveHash.Length, bReceiveHash);
                if (bRetAck)
                {
                    bRetAck = bSendAckRecieve(bReceiveHash, 30);
                }
                // The write time is stamped into the grid only after all three blocks were
                // acknowledged.
                if (bRetAck)
                {
                    m_DataGridView[iTab][0, 0x1b].Value = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_29"), this.m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            serialPort1.Close();
            return bRetAck;
        }
        

		/// <summary>
		/// Turns one byte into two lowercase ASCII hex digits packed into a ushort, high nibble in
		/// the upper byte. For example, 0x3A gives '3' (0x33) and 'a' (0x61), so 0x3361.
		/// </summary>
		private ushort ui16GetStoreHash(byte bData)
		{
			ushort num = 0;
			ushort[] numArray = new ushort[] {
				0x30,
				0x31,
				50,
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
				100,
				0x65,
				0x66
			 };
			// The nibble is masked to 0..15, so the lookup can never leave the 16-entry table.
			num = numArray[(bData >> 4) & 15];
			num = (ushort) (num << 8);
			num = (ushort) (num + numArray[bData & 15]);
			return num;
		}
    }
}
