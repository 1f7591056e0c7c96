/*
 * Transfers one child unit's settings from the form to the device over the serial port.
 * bWriteCommandChild reads four parameter blocks into reply buffers and overwrites selected fields
 * in three of them with values from the grid column and the tab's combo boxes. It reconciles the
 * unit's identity string with grid row 6, then writes blocks 150, 160 and 200 back in that order,
 * each only if the previous one was acknowledged. The radio-button handlers record which model is
 * selected on tab 0, and the auto-select checkbox enables or disables the current tab's port box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        private void radioButton6_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Returns true only when the identity check passes and all three write blocks are
        /// acknowledged. The grid is indexed [column, row], so iColumn picks the unit and the row
        /// numbers pick its fields. The port is opened and closed inside this call, and the buffers
        /// are filled in a fixed order: read replies, field edits, then length, ETX and checksum,
        /// then send.
        /// </summary>
        private bool bWriteCommandChild(int iTab, int iColumn)
        {
            bool bFlag = false;      // 戻り値
            string strTempBefore = "";
            ushort[] usP150 = new ushort[28];
            ushort[] usP160 = new ushort[153];
            ushort[] usP170 = new ushort[8];
            byte[] usP200Array = new byte[m_iMaxWordNumber];
            // Each read request is a fixed frame: STX, five command bytes, a four-character length
            // field, ETX and a checksum slot that the b_crc_cal calls below fill in.
            byte[] bInit_p150 = new byte[] { STX, 0x52, 0x50, 0x31, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, ETX, 0x00 };
            byte[] bInit_p160 = new byte[] { STX, 0x52, 0x50, 0x35, 0x30, 0x43, 0x30, 0x30, 0x30, 0x30, ETX, 0x00 };
            byte[] bInit_p170 = new byte[] { STX, 0x52, 0x53, 0x43, 0x20, 0x43, 0x30, 0x30, 0x30, 0x30, ETX, 0x00 };
            byte[] bInit_p200 = new byte[] { STX, 0x52, 0x45, 0x45, 0x50, 0x43, 0x30, 0x30, 0x30, 0x30, ETX, 0x00 };
            // Reply buffers hold 10 header bytes, the data and a trailing ETX plus checksum, so
            // block 150 takes 12 + 28*4 = 124 bytes. They are reused as the outgoing write frames.
            byte[] rBuff150 = new byte[12 + usP150.Length * 4];
            byte[] rBuff160 = new byte[12 + usP160.Length * 4];
            byte[] rBuff170 = new byte[12 + usP170.Length * 4];
            byte[] rBuff200 = new byte[12 + usP200Array.Length * 2];
            // Lookup table that maps a 4-bit value (0 to 15) to one character, used to spell out
            // the data length in the write frame headers.
            byte[] CommandChars = { 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46 };
            int iP150Length = usP150.Length * 4;
            int iP160Length = usP160.Length * 4;
            int iP200Length = usP200Array.Length * 2;
            //コマンド文のチェックサムを付ける
            bInit_p150[bInit_p150.Length - 1] = b_crc_cal(bInit_p150.Length, bInit_p150);
            bInit_p160[bInit_p160.Length - 1] = b_crc_cal(bInit_p160.Length, bInit_p160);
            bInit_p170[bInit_p170.Length - 1] = b_crc_cal(bInit_p170.Length, bInit_p170);
            bInit_p200[bInit_p200.Length - 1] = b_crc_cal(bInit_p200.Length, bInit_p200);

            // シリアル通信
            serialPort1.PortName = m_ComboBoxPort[iTab].Text;
            // The 3000 ms write timeout gives a send plenty of time, while the 50 ms read timeout
            // bounds each wait for a reply byte.
            serialPort1.WriteTimeout = 3000;
            serialPort1.ReadTimeout = 50;
            serialPort1.Open();
            // Clears any bytes left from earlier traffic so they are not read as part of the first
            // reply.
            serialPort1.DiscardInBuffer();
            // コマンド150送信
            // 受信データを取得
            iSendRecieve2(bInit_p150, rBuff150);
            iSendRecieve2(bInit_p160, rBuff160);
            iSendRecieve2(bInit_p170, rBuff170);
            iSendRecieve2(bInit_p200, rBuff200);

            // Read from the untouched block 150 reply, before any vConvertTobyte call below
            // overwrites fields in that buffer, so the stored value is the unit's own.
            m_usP199[iTab, iColumn] = uiConvertToUShort(rBuff150, 22);
            ushort us_BitNumber;
            // A cell that does not parse as a ushort leaves us_BitNumber at 0, and 0 is written at
            // offset 0.
            ushort.TryParse(m_DataGridView[iTab][iColumn, 9].Value.ToString(), out us_BitNumber);
            vConvertTobyte(rBuff150, us_BitNumber, 0);
            ushort ui_GroupNo;
            // A group number outside 0 to 15 or non-numeric text is skipped, leaving the value
            // read from the unit in place.
            if ((ushort.TryParse(m_ComboBoxGroupNumber[iTab].Text, out ui_GroupNo)) && (ui_GroupNo <= 15))
            {  // ｷﾞﾙｰﾌﾟ番号
                vConvertTobyte(rBuff150, ui_GroupNo, 4);

            }
            // Only mode indexes 0 and 1 are written. With no selection (-1), the unit's value
            // stays.
            if ((0 <= m_ComboBoxMode[iTab].SelectedIndex) && (m_ComboBoxMode[iTab].SelectedIndex <= 1))
            {   // 稼動モード
                vConvertTobyte(rBuff150, (ushort)m_ComboBoxMode[iTab].SelectedIndex, 7);
            }
            // The channel field is the combo index plus one, so the first entry is written as 1.
            // With no selection, the index of -1 gives 0.
            ushort ui_UseFreq = (ushort)(m_ComboBoxUsedFreq[iTab, 0].SelectedIndex + 1);   // 使用ﾁｬﾝﾈﾙ
            vConvertTobyte(rBuff150, ui_UseFreq, 10);
            // Each power label maps to a code from 0 to 4 in list order. Any other text leaves
            // offset 14 as the unit reported it.
            switch (m_DataGridView[iTab][iColumn, m_iRowOutputErec].Value.ToString())
            {        // 送信出力
                case "0.6mW(-2dBm)":
                    vConvertTobyte(rBuff150, 0, 14);
                    break;
                case "1.6mW(2dBm)":
                    vConvertTobyte(rBuff150, 1, 14);
                    break;
                case "2.5mW(4dBm)":
                    vConvertTobyte(rBuff150, 2, 14);
                    break;
                case "4.0mW(6dBm)":
                    vConvertTobyte(rBuff150, 3, 14);
                    break;
                case "6.3mW(8dBm)":
                    vConvertTobyte(rBuff150, 4, 14);
                    break;
            }
            ushort us_MaxRelay;
            // For a ushort the lower bound always holds, so only parse success and the limit of 3
            // decide whether offset 15 is written.
            if ((ushort.TryParse(m_ComboBoxMaxRelay[iTab].Text, out us_MaxRelay))     // 中継台数
                && (0 <= us_MaxRelay) && (us_MaxRelay <= 3))
            {
                vConvertTobyte(rBuff150, us_MaxRelay, 15);
            }

            // The four error-data labels map to codes 0 to 3. A cell matching none of them keeps
            // the unit's value.
            if (m_DataGridView[iTab][iColumn, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
            {
                vConvertTobyte(rBuff150, 0, 16);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
            {
                vConvertTobyte(rBuff150, 1, 16);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"))
            {
                vConvertTobyte(rBuff150, 2, 16);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"))
            {
                vConvertTobyte(rBuff150, 3, 16);
            }
            double d_ErrorTimeout;
            // The seconds value is stored in tenths, so 2.5 becomes 25. 999.9 s gives 9999, the
            // largest value written, and 1000 s gives 10000, which is skipped. A cell that does
            // not parse also leaves offset 17 unchanged.
            if (double.TryParse(m_DataGridView[iTab][iColumn, m_iRowErrorTimeout].Value.ToString(), out d_ErrorTimeout))
            {                // エラー監視タイムアウト時間（Sec）
                d_ErrorTimeout *= 10;
                ushort us_ErrorTimeout = (ushort)d_ErrorTimeout;
                if (us_ErrorTimeout <= 9999)
                {
                    vConvertTobyte(rBuff150, us_ErrorTimeout, 17);
                }
            }
            // The identity string is the 16 characters at bytes 18 to 25 and 30 to 37 of the
            // edited reply, skipping bytes 26 to 29. It is built after the edits at offsets 0 to
            // 17.
            string[] strP150D1 = new string[] {
                    ((char)rBuff150[18]).ToString(),
                    ((char)rBuff150[19]).ToString(),
                    ((char)rBuff150[20]).ToString(),
                    ((char)rBuff150[21]).ToString(),
                    ((char)rBuff150[22]).ToString(),
                    ((char)rBuff150[23]).ToString(),
                    ((char)rBuff150[24]).ToString(),
                    ((char)rBuff150[25]).ToString(),
                    ((char)rBuff150[30]).ToString(),
                    ((char)rBuff150[31]).ToString(),
                    ((char)rBuff150[32]).ToString(),
                    ((char)rBuff150[33]).ToString(),
                    ((char)rBuff150[34]).ToString(),
                    ((char)rBuff150[35]).ToString(),
                    ((char)rBuff150[36]).ToString(),
                    ((char)rBuff150[37]).ToString()};
            string strP150Target = String.Concat(strP150D1);

            // Starts as true and is cleared only by a declined overwrite or a duplicate identity.
            // The field edits below still run either way, but the sending step is skipped.
            bFlag = true;
            // An empty or blank identity cell is simply filled. In that case strTempBefore stays
            // "", so a duplicate found below resets the cell to "".
            if(m_DataGridView[iTab][iColumn, 6].Value == null)
            {
                m_DataGridView[iTab][iColumn, 6].Value = strP150Target;
            }else if ("" == m_DataGridView[iTab][iColumn, 6].Value.ToString().Trim())
            {
                m_DataGridView[iTab][iColumn, 6].Value = strP150Target;
            }
            else if (strP150Target != m_DataGridView[iTab][iColumn, 6].Value.ToString().Trim())
            {
                // The unit's identity differs from the one in the grid. OK takes the unit's value
                // and remembers the old one. Cancel keeps the grid value, sets m_bPatchFlag and
                // aborts the write.
                DialogResult result = MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_94"), m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DialogResult.OK == result)
                {
                    strTempBefore = m_DataGridView[iTab][iColumn, 6].Value.ToString();
                    m_DataGridView[iTab][iColumn, 6].Value = strP150Target;
                }
                else
                {
                    // The cell keeps the user's identity, which a duplicate below restores.
                    strTempBefore = m_DataGridView[iTab][iColumn, 6].Value.ToString();
                    m_bPatchFlag = true;
                    bFlag = false;
                }
            }
            else
            {
                // When the values are equal, the old text is still saved so the duplicate check
                // below has something to restore.
                strTempBefore = m_DataGridView[iTab][iColumn, 6].Value.ToString();
                m_DataGridView[iTab][iColumn, 6].Value = strP150Target;
            }


            // Runs in every branch, including after a declined overwrite, and puts back the
            // pre-call text from strTempBefore whenever it reports a duplicate.
            bool bresult = bCheckMultiplMakeID(iColumn);
            if (bresult)
            {
                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_92"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_DataGridView[iTab][iColumn, 6].Value = strTempBefore;
                m_bPatchFlag = true;        // パッチダウンローダー呼び出しフラグON
                bFlag = false;
            }
            // Offset 18 carries the error-output condition; an unmatched label keeps the unit's
            // value.
            if (m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("LIVE_SIGNAL"))
            {// エラー出力条件
                vConvertTobyte(rBuff150, 0, 18);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("A_CONTACT"))
            {
                vConvertTobyte(rBuff150, 1, 18);
            }
            else if (m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value.ToString() == ResourcesDat.Instance.GetResource("B_CONTACT"))
            {
                vConvertTobyte(rBuff150, 2, 18);
            }
            // Row 8 chooses between the normal-station code 0 and the relay-station code 1 at
            // offset 19. Any other text keeps the unit's value.
            if (m_DataGridView[iTab][iColumn, 8].Value.ToString() == ResourcesDat.Instance.GetResource("NORMAL_STATION"))
            {
                vConvertTobyte(rBuff150, 0, 19);
            }
            else if (m_DataGridView[iTab][iColumn, 8].Value.ToString() == ResourcesDat.Instance.GetResource("RELAY_STATION"))
            {
                vConvertTobyte(rBuff150, 1, 19);
            }           
            
            vConvertTobyte(rBuff150, m_bEnablePurseCount[iTab, iColumn] ? (ushort)1 : (ushort)0, 20);
            // The switch always writes offset 20: "1" gives 1, "2" gives 2, and any other string,
            // including null, gives 0.
            switch (m_strConfigPurseCount[iTab, iColumn])
            {
                case "1":
                    vConvertTobyte(rBuff150, 1, 20);
                    break;
                case "2":
                    vConvertTobyte(rBuff150, 2, 20);
                    break;
                default:
                    vConvertTobyte(rBuff150, 0, 20);
                    break;
            }
            // Convert.ToUInt16 throws for text that is not a whole number from 0 to 65535. This
            // happens before the port is closed.
            vConvertTobyte(rBuff150, Convert.ToUInt16(m_strCountColumn[iTab, iColumn]), 21);
            vConvertTobyte(rBuff150, Convert.ToUInt16(m_strCountColumn2[iTab, iColumn]), 23);

            // Each 32-bit initial value is split into a low word and a high word in block 200. For
            // example, 70000 (0x11170) writes 0x1170 at slot 0 and 1 at slot 1. The second value
            // uses slots 2 and 3.
            uint countTemp = Convert.ToUInt32(m_strInitialValue[iTab, iColumn]);
            vConvertTobyte3(rBuff200, (ushort)(countTemp & 0xffff), 0);
            vConvertTobyte3(rBuff200, (ushort)(countTemp >> 16), 1);
            countTemp = Convert.ToUInt32(m_strInitialValue2[iTab, iColumn]);
            vConvertTobyte3(rBuff200, (ushort)(countTemp & 0xffff), 2);
            vConvertTobyte3(rBuff200, (ushort)(countTemp >> 16), 3);

            // Block 160 holds 8 expansion slots of 19 words each: type, reserved flag, clear/hold
            // mode, then 4 channels of 4 words starting at +3. Slot 7, channel 3, last word is
            // 7*19+3+12+3 = 151.
            int increasedCount = Convert.ToInt32(m_strIncreaseNumber[iTab, iColumn]);
            for (int i = 0; i < 8; i++)
            {
                // Slots at or past the configured count get type 0. With a count of 3, slots 3 to
                // 7 are written as 0, while their remaining fields are still filled from the
                // stored strings. The AD4 label gives type 11, and any other label gives 1.
                if (increasedCount <= i)
                {
                    vConvertTobyte(rBuff160, 0, i * 19);
                }
                else
                {
                    if (m_strIncreaseDetail[iTab, iColumn, i, 0] == ResourcesDat.Instance.GetResource("AD4_POINT_UNIT"))
                    {
                        vConvertTobyte(rBuff160, 11, i * 19);
                    }
                    else
                    {
                        vConvertTobyte(rBuff160, 0x01, i * 19);
                    }
                }

                // Writes 1 only for the reserved-station label and 0 otherwise.
                if (m_strIncreaseDetail[iTab, iColumn, i, 1] == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
                {
                    vConvertTobyte(rBuff160, 0x01, i * 19 + 1);
                }
                else
                {
                    vConvertTobyte(rBuff160, 0, i * 19 + 1);
                }

                // Unlike the block 150 error-data field, any label other than clear or hold falls
                // through to code 2 instead of being left unchanged.
                if (m_strIncreaseDetail[iTab, iColumn, i, 2] == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
                {
                    vConvertTobyte(rBuff160, 0, i * 19 + 2);
                }
                else if (m_strIncreaseDetail[iTab, iColumn, i, 2] == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
                {
                    vConvertTobyte(rBuff160, 1, i * 19 + 2);
                }
                else
                {
                    vConvertTobyte(rBuff160, 2, i * 19 + 2);
                }

                // Each of the 4 channels takes 4 consecutive words: on/off at +0, input range at
                // +1, averaging method at +2 and average count at +3.
                for (int j = 0; j < 4; j++)
                {
                    // Only the exact text "ON" enables a channel. Anything else, including null,
                    // writes 0.
                    switch (m_strADSetting[iTab, iColumn, i, j, 0])
                    {
                        case "ON":
                            vConvertTobyte(rBuff160, 1, i * 19 + 3 + j * 4);
                            break;
                        default:
                            vConvertTobyte(rBuff160, 0, i * 19 + 3 + j * 4);
                            break;
                    }

                    // The four fixed ranges give codes 1 to 4 and the two user ranges give 5 and
                    // 6. An unrecognised range is written as 0.
                    if (m_strADSetting[iTab, iColumn, i, j, 1] == "0-5V")
                    {
                        vConvertTobyte(rBuff160, 1, i * 19 + 3 + j * 4 + 1);
                    }
                    else if (m_strADSetting[iTab, iColumn, i, j, 1] == "1-5V")
                    {
                        vConvertTobyte(rBuff160, 2, i * 19 + 3 + j * 4 + 1);
                    }
                    else if (m_strADSetting[iTab, iColumn, i, j, 1] == "0-20mA")
                    {
                        vConvertTobyte(rBuff160, 3, i * 19 + 3 + j * 4 + 1);
                    }
                    else if (m_strADSetting[iTab, iColumn, i, j, 1] == "4-20mA")
                    {
                        vConvertTobyte(rBuff160, 4, i * 19 + 3 + j * 4 + 1);
                    }
                    else if (m_strADSetting[iTab, iColumn, i, j, 1] == ResourcesDat.Instance.GetResource("USER_RANGE1"))
                    {
                        vConvertTobyte(rBuff160, 5, i * 19 + 3 + j * 4 + 1);
                    }
                    else if (m_strADSetting[iTab, iColumn, i, j, 1] == ResourcesDat.Instance.GetResource("USER_RANGE2"))
                    {
                        vConvertTobyte(rBuff160, 6, i * 19 + 3 + j * 4 + 1);
                    }
                    else
                    {
                        vConvertTobyte(rBuff160, 0, i * 19 + 3 + j * 4 + 1);
                    }

                    // Count, time and moving averages give codes 1 to 3. Any other text is written
                    // as 0.
                    if (m_strADSetting[iTab, iColumn, i, j, 2] == ResourcesDat.Instance.GetResource("NUMBER_OF_TIMES_AVERAGE"))
                    {
                        vConvertTobyte(rBuff160, 1, i * 19 + 3 + j * 4 + 2);
                    }
                    else if (m_strADSetting[iTab, iColumn, i, j, 2] == ResourcesDat.Instance.GetResource("TIME_AVERAGE"))
                    {
                        vConvertTobyte(rBuff160, 2, i * 19 + 3 + j * 4 + 2);
                    }
                    else if (m_strADSetting[iTab, iColumn, i, j, 2] == ResourcesDat.Instance.GetResource("MOVING_AVERAGE"))
                    {
                        vConvertTobyte(rBuff160, 3, i * 19 + 3 + j * 4 + 2);
                    }
                    else
                    {
                        vConvertTobyte(rBuff160, 0, i * 19 + 3 + j * 4 + 2);
                    }

                    // Throws if the stored count is not a whole number from 0 to 65535.
                    ushort averageTimes = Convert.ToUInt16(m_strADSetting[iTab, iColumn, i, j, 3]);
                    vConvertTobyte(rBuff160, averageTimes, i * 19 + 3 + j * 4 + 3);
                }
            }
            
            // When the identity step refused the write, nothing is sent and the method returns
            // false after closing the port.
            if (bFlag)
            {

                // Byte 1 of the reply is overwritten before the frame is sent back. The length,
                // ETX and checksum are set after all field edits, and the checksum comes last so
                // it covers the final bytes.
                rBuff150[1] = 0x57;
                // For block 150 the length is 28*4, sent most significant digit first.
                rBuff150[6] = CommandChars[(iP150Length >> 12) & 0x000F];
                rBuff150[7] = CommandChars[(iP150Length >> 8) & 0x000F];
                rBuff150[8] = CommandChars[(iP150Length >> 4) & 0x000F];
                rBuff150[9] = CommandChars[iP150Length & 0x000F];
                rBuff150[rBuff150.Length - 2] = ETX;
                rBuff150[rBuff150.Length - 1] = b_crc_cal(rBuff150.Length, rBuff150);

                if (bFlag)
                {
                    // Block 150 is sent with 500 as the second argument of bSendAckRecieve, the
                    // later blocks with 30. A failure here skips the sending of blocks 160 and
                    // 200.
                    bFlag = bSendAckRecieve(rBuff150, 500);
                }

                // 153*4 = 612 = 0x264, so the length characters are table entries 0, 2, 6 and 4.
                rBuff160[1] = 0x57;
                rBuff160[6] = CommandChars[(iP160Length >> 12) & 0x000F];
                rBuff160[7] = CommandChars[(iP160Length >> 8) & 0x000F];
                rBuff160[8] = CommandChars[(iP160Length >> 4) & 0x000F];
                rBuff160[9] = CommandChars[iP160Length & 0x000F];
                rBuff160[rBuff160.Length - 2] = ETX;
                rBuff160[rBuff160.Length - 1] = b_crc_cal(rBuff160.Length, rBuff160);

                if (bFlag)
                {
                    bFlag = bSendAckRecieve(rBuff160, 30);
                }

                // The length field is two characters per entry of usP200Array, so it follows
                // m_iMaxWordNumber.
                rBuff200[1] = 0x57;
                rBuff200[6] = CommandChars[(iP200Length >> 12) & 0x000F];
                rBuff200[7] = CommandChars[(iP200Length >> 8) & 0x000F];
                rBuff200[8] = CommandChars[(iP200Length >> 4) & 0x000F];
                rBuff200[9] = CommandChars[iP200Length & 0x000F];
                rBuff200[rBuff200.Length - 2] = ETX;
                rBuff200[rBuff200.Length - 1] = b_crc_cal(rBuff200.Length, rBuff200);
                if (bFlag)
                {
                    bFlag = bSendAckRecieve(rBuff200, 30);
                }
                if (bFlag)
                {
                    // The write time is recorded, on a 24-hour clock, only after all three blocks
                    // are acknowledged.
                    m_DataGridView[iTab][iColumn, m_iRowWrittenTimer].Value = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_29"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Reached on both success and refusal, so the port can be opened again on the next
            // call.
            serialPort1.Close();
            return (bFlag);
        }
        /// <summary>
        /// Clears every model flag of the tab, then sets the one chosen. Afterwards exactly one
        /// entry in that tab's row is true, provided iIndex is below m_iMaxChildNumber.
        /// </summary>
        private void vCheckRadioState(int iIndex,int tabNo)
        {
            // 選択されている機種を覚えておく
            for (int i = 0; i < m_iMaxChildNumber; i++)
            {
                m_bSelectedDevice[tabNo, i] = false;
            }
            m_bSelectedDevice[tabNo, iIndex] = true;
        }
        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being set, so
        /// each handler acts only when its button becomes checked. Every handler writes tab 0 and
        /// picks its model index from m_radioButtonIndex[0, n-1].
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0,0],0);
            }
        }
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0, 1], 0);
            }
        }
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0, 2], 0);
            }
        }
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0, 3], 0);
            }
        }
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0,4],0);
            }
        }
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton7.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0, 6],0);
            }
        }
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton8.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0, 7],0);
            }
        }
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton9.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0, 8],0);
            }
        }
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton10.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0, 9],0);
            }
        }
        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton6.Checked)
            {
                vCheckRadioState(m_radioButtonIndex[0, 5],0);
            }
        }
        private void button6_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxAutoSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Only the combo box on the currently selected tab changes. Checking auto-select
            // disables manual port choice there, and unchecking enables it again.
            m_ComboBoxPort[tabControl1.SelectedIndex].Enabled = !checkBoxAutoSelect.Checked;
        }
    }
}
