/*
 * Reads one slave station's settings over the serial port into the form's grids and per-tab
 * arrays, checks and writes the selected station's settings when the write button is clicked, and
 * packs a grid offset value into a parent command buffer. vReadCommandChild sends five fixed
 * request frames on serialPort1 in a set order and decodes each reply into word or byte arrays. It
 * then maps those values onto combo boxes, grid cells and m_ arrays indexed by tab and column.
 * vbutton4_Click checks the selected tab's grid before asking for confirmation: the start address
 * and initial values for the master, and the frequency against tab 0. It then calls
 * bWriteCommandParent or bWriteCommandChild, and after a successful master write it copies the
 * temporary file over the path given on the command line. vMeasurementOffset writes one offset
 * word per call, or refills the cell from the buffer when the cell cannot be used.
 */
namespace SWL31_UT
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Security.Cryptography;
    using System.Management;

    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// The requests are sent one after another, and an exception is thrown at the first of the
        /// first three replies whose count is 3 or less. That throw comes before any control or
        /// array is touched, so the form changes only when those three replies arrive. iTab picks
        /// the tab's port combo box and grid, and iColumn picks the grid column and the slot in
        /// every per-station array written below.
        /// </summary>
        private void vReadCommandChild(int iTab, int iColumn)
        {
            // Holds the first reply as words. Indexes 0 to 22 are read below, and index 23 only
            // when the reply is long enough.
            UInt16[] usValue = new UInt16[28];
            // Holds the second reply as words. Eight unit slots of 19 words use indexes 0 to 151.
            UInt16[] usSC00 = new UInt16[153];
            // Holds the third reply as words. Only its first six words are copied out below.
            UInt16[] usSC02 = new UInt16[8];
            // Holds the fourth reply as bytes. Bytes 0 to 7 give the two initial counts decoded
            // below.
            Byte[] bSC00 = new Byte[m_iMaxWordNumber];
            Byte[] bASSET = new Byte[920];

            // Each request is 12 bytes: STX, nine ASCII characters, ETX and a check byte that is
            // filled in before any frame is sent.
            Byte[] bChildCommandRP100 = new Byte[]{
            STX,
            (Byte)0x52,  //R
            (Byte)0x50,  //P
            (Byte)0x31,  //1
            (Byte)0x30,  //0
            (Byte)0x43,  //C
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            ETX,
            (Byte)0x00,  //BCC
            };
            Byte[] bChildCommandEP100 = new Byte[]{
            STX,
            (Byte)0x52,  //R
            (Byte)0x50,  //P
            (Byte)0x35,  //5
            (Byte)0x30,  //0
            (Byte)0x43,  //C
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            ETX,
            (Byte)0x00,  //BCC
            };
            Byte[] bChildCommandRSC00 = new Byte[]{
            STX,
            (Byte)0x52,  //R
            (Byte)0x53,  //S
            (Byte)0x43,  //C
            (Byte)0x20,  //空白
            (Byte)0x43,  //C
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            ETX,
            (Byte)0x00,  //BCC
            };
            Byte[] bChildCommandRERP100 = new Byte[]{
            STX,
            (Byte)0x52,  //R
            (Byte)0x45,  //E
            (Byte)0x45,  //E
            (Byte)0x50,  //P
            (Byte)0x43,  //C
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            ETX,
            (Byte)0x00  //BCC
            };
            Byte[] bChildCommandRPEN0 = new Byte[]{
            STX,
            (Byte)0x52,  //R
            (Byte)0x50,  //P
            (Byte)0x45,  //E
            (Byte)0x4E,  //N
            (Byte)0x43,  //C
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            (Byte)0x30,  //0
            ETX,
            (Byte)0x00  //BCC
            };
            // Indexed directly by word 14 of the first reply. Values of 5 and above leave the grid
            // cell as it was.
            string[] strErrorTimeout = new string[]{
                "0.6mW(-2dBm)",
                "1.6mW(2dBm)",
                "2.5mW(4dBm)",
                "4.0mW(6dBm)",
                "6.3mW(8dBm)"
            };
            // Indexed by word 16, so only values 0 to 3 are shown. Any other value leaves the cell
            // unchanged.
            string[] strErrorData = new string[]{
                ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"), 
                ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"),
                ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"),
                ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")
            };
            // Indexed by word 18, so only values 0 to 2 are shown.
            string[] strLiveSignal = new string[]{
                ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),
                ResourcesDat.Instance.GetResource("A_CONTACT"), 
                ResourcesDat.Instance.GetResource("B_CONTACT")
            };
            // One buffer is shared by all five replies and each call overwrites it. This is why
            // each reply is decoded before the next request is sent.
            Byte[] bReceive = new Byte[8192];

            // チェックサム計算
            bChildCommandRP100[bChildCommandRP100.Length - 1] = b_crc_cal(bChildCommandRP100.Length, bChildCommandRP100);
            // b_crc_cal is given the full frame length, including the check slot, which still
            // holds 0 at this point.
            bChildCommandEP100[bChildCommandEP100.Length - 1] = b_crc_cal(bChildCommandEP100.Length, bChildCommandEP100);
            bChildCommandRSC00[bChildCommandRSC00.Length - 1] = b_crc_cal(bChildCommandRSC00.Length, bChildCommandRSC00);
            bChildCommandRERP100[bChildCommandRERP100.Length - 1] = b_crc_cal(bChildCommandRERP100.Length, bChildCommandRERP100);
            bChildCommandRPEN0[bChildCommandRPEN0.Length - 1] = b_crc_cal(bChildCommandRPEN0.Length, bChildCommandRPEN0);

            // The port name comes from the tab's combo box text. The 50 ms timeouts apply to each
            // write and read of the exchanges below.
            serialPort1.PortName = m_ComboBoxPort[iTab].Text;
            serialPort1.WriteTimeout = 50;
            serialPort1.ReadTimeout = 50;
            serialPort1.Open();
            // Drops bytes already waiting, so the first reply is not mixed with earlier data.
            serialPort1.DiscardInBuffer();
            int iP100LengthRead = 0, iEP100LengthRead = 0, iSC00LengthRead = 0, iERP100LengthRead = 0, iPEN0LengthRead = 0;
            int iSC02LengthRead = 0;
            int iSendRecieve = 0;
            // The count returned by iSendRecieve, less 2, is kept as the raw reply length and
            // scaled after the port is closed.
            iSendRecieve = this.iSendRecieve(bChildCommandRP100, bReceive);
            iP100LengthRead = iSendRecieve - 2;

            // A count of 3 or less is treated as no reply. The same test guards the second and
            // third requests, each of which throws when it fails.
            if (3 < iSendRecieve)
            {
                vConvertToUShort(bReceive, usValue);
                iSendRecieve = this.iSendRecieve(bChildCommandEP100, bReceive);
                iEP100LengthRead = iSendRecieve - 2;
                if (3 < iSendRecieve)
                {
                    vConvertToUShort(bReceive, usSC00);
                    iSendRecieve = this.iSendRecieve(bChildCommandRSC00, bReceive);
                    iSC00LengthRead = iSendRecieve - 2;
                    if (3 < iSendRecieve)
                    {
                        vConvertToUShort(bReceive, usSC02);
                        // The fourth reply's count is not tested before bSC00 is filled from the
                        // buffer.
                        iSendRecieve = this.iSendRecieve(bChildCommandRERP100, bReceive);
                        iERP100LengthRead = iSendRecieve - 2;
                        vConvertTobyte2(bReceive, bSC00);
                        // A short fifth reply is not an error. iPEN0LengthRead then stays 0 and
                        // bASSET stays all zero.
                        iSendRecieve = this.iSendRecieve(bChildCommandRPEN0, bReceive);
                        if (3 < iSendRecieve)
                        {
                            iPEN0LengthRead = iSendRecieve - 2;
                            vConvertTobyte2(bReceive, bASSET);
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    throw new Exception();
                }
            }
            else
            {
                throw new Exception();
            }
            serialPort1.Close();

            iSC00LengthRead >>= 2;  // コンバートで倍となるため 半分にする
            // The shift divides by four for word arrays and by two for byte arrays. For example, a
            // returned count of 98 gives 96, and then 24 words for iP100LengthRead.
            iP100LengthRead >>= 2;
            iSC02LengthRead >>= 2;
            iEP100LengthRead >>= 2;
            iPEN0LengthRead >>= 1;
            iERP100LengthRead >>= 1;

            // (P100 子機情報1) 
            if (usValue[4] <= 15)
            {
                // The group number is shown only while it is no larger than 15. Larger
                // values leave the combo box as it was.
                m_ComboBoxGroupNumber[iTab].Text = usValue[4].ToString();
            }
            // (P100 子機情報3) 
            if (1 <= usValue[10] &&
                usValue[10] <= 15)
            {
                // change selected index
                m_ComboBoxUsedFreq[iTab, 0].SelectedIndex = usValue[10] - 1;
            }

            // (P610 子機情報7) 
            if (usValue[14] < strErrorTimeout.Length)
            {
                // The grid is indexed [column, row], so the station's column receives the text
                // chosen by word 14 in row m_iRowOutputErec.
                m_DataGridView[iTab][iColumn, m_iRowOutputErec].Value =
                                strErrorTimeout[usValue[14]];
            };
            // (P100 子機情報5) リレー接点出力 
            if (0 <= usValue[15] &&
                usValue[15] <= 3)
            {
                // The 0 <= test always holds for an unsigned value, so only values above 3 are
                // skipped.
                m_ComboBoxMaxRelay[iTab].Text = usValue[15].ToString();
            }
            // (P100 子機情報10)
            // 0 : 伝送値を0
            // 1 : 伝送値を保持
            if (usValue[16] < strErrorData.Length)
            {
                // Word 16 picks the text for row m_iRowErrorData.
                m_DataGridView[iTab][iColumn, m_iRowErrorData].Value = strErrorData[usValue[16]];

            };
            // (P100 子機情報17)
            if (usValue[17] <= 9999)
            {
                // Shown in tenths with one decimal, so 125 becomes "12.5". Values above 9999 leave
                // the cell unchanged.
                m_DataGridView[iTab][iColumn, m_iRowErrorTimeout].Value =
                                 ((double)usValue[17] / 10).ToString("F1");
            }
            // (P100 子機情報18)
            if (usValue[18] < strLiveSignal.Length)
            {
                // Word 18 picks the text for row m_iRowErrorOutput.
                m_DataGridView[iTab][iColumn, m_iRowErrorOutput].Value = strLiveSignal[usValue[18]];
            }
            // Row 8 is later compared with the reserved-station text in vbutton4_Click. This
            // method only ever writes the relay or normal text there, depending on whether word 19
            // is exactly 1.
            m_DataGridView[iTab][iColumn, 8].Value =
                (1 == usValue[19]) ? ResourcesDat.Instance.GetResource("RELAY_STATION") : ResourcesDat.Instance.GetResource("NORMAL_STATION");

            // Row 9 is the cell that vbutton4_Click parses and compares with m_iMaxBitNumber for
            // the master.
            m_DataGridView[iTab][iColumn, 9].Value = usValue[0].ToString();
            // start address
            m_DataGridView[iTab][iColumn, m_iRowWordNumber].Value = usValue[1].ToString();

            // (P200 温度補正値)
            m_usP199[iTab, iColumn] = usValue[22];

            // Only the first six of the eight received words are kept for each station.
            m_usSC02[iTab, iColumn, 0] = usSC02[0];
            m_usSC02[iTab, iColumn, 1] = usSC02[1];
            m_usSC02[iTab, iColumn, 2] = usSC02[2];
            m_usSC02[iTab, iColumn, 3] = usSC02[3];
            m_usSC02[iTab, iColumn, 4] = usSC02[4];
            m_usSC02[iTab, iColumn, 5] = usSC02[5];

            //	初期値  
            m_DataGridView[iTab][iColumn, 6].Value =
                usValue[2].ToString("X4") + 
                usValue[3].ToString("X4") +
                usValue[5].ToString("X4") + 
                usValue[6].ToString("X4");

            // Row 6 above joins words 2, 3, 5 and 6 as four hex digits each, giving the 16-digit
            // text that vbutton4_Click requires. For example, 0x0001, 0x00AB, 0x1234 and 0xFFFF
            // give "000100AB1234FFFF". Word 20 turns pulse counting on only when it is exactly 1,
            // and its raw value is also kept as text.
            m_bEnablePurseCount[iTab, iColumn] = (1 == usValue[20]);
            m_strConfigPurseCount[iTab, iColumn] = usValue[20].ToString();

            // Pulse count,dummy,relay
            m_strCountColumn[iTab, iColumn] = usValue[21].ToString();
            // Word 23 is read only when the scaled length is more than 23 words. Otherwise
            // m_strCountColumn2 keeps its previous value.
            if (23 < iP100LengthRead)
            {
                m_strCountColumn2[iTab, iColumn] = usValue[23].ToString();
            }

            // The four bytes are read as a little-endian value. Hex text is built from byte 3 down
            // to byte 0 and parsed in base 16, so bytes 78 56 34 12 give "12345678", which is
            // stored as "305419896".
            m_strInitialValue[iTab, iColumn] =
                Convert.ToUInt32(bSC00[3].ToString("X2") +
                                 bSC00[2].ToString("X2") +
                                 bSC00[1].ToString("X2") +
                                 bSC00[0].ToString("X2"),
                                 16).ToString();
            // Decoded the same way from bytes 4 to 7.
            m_strInitialValue2[iTab, iColumn] =
                Convert.ToUInt32(bSC00[7].ToString("X2") +
                                 bSC00[6].ToString("X2") +
                                 bSC00[5].ToString("X2") +
                                 bSC00[4].ToString("X2"),
                                 16).ToString();

            // 増設ユニット情報 
            int iIncNum = 0;
            // Once a slot of type 0 is seen, later slots no longer add to the count, even if they
            // are type 1 or 11. For example, types 1, 11, 0, 1 give a count of 2. Slots of any
            // other type neither count nor stop the counting.
            bool blSKIP = false;
            // Within a slot, word 0 is the type, word 1 the occupied points and word 2 the input
            // state, followed by four channels of four words each (3 + 16 = 19). All eight slots
            // are decoded into the detail arrays, including slots after a type 0 slot.
            for (int i = 0; i < 8; i++)
            {
                // Each unit slot is 19 words long. Only type 1 or type
                // 11 adds to the installed-unit count.
                if (!blSKIP && (1 == usSC00[i * 19] || 11 == usSC00[i * 19]))
                {
                    iIncNum++;
                }
                else if (0 == usSC00[i * 19])
                {
                    blSKIP = true;
                }

                // (入力ユニット番号)
                switch (usSC00[i * 19])
                {
                    // Type 11 is the analogue unit. Every other type, including 0,
                    // is shown as the digital unit.
                    case 11:
                        m_strIncreaseDetail[iTab, iColumn, i, 0] = ResourcesDat.Instance.GetResource("AD4_POINT_UNIT");
                        break;
                    default:
                        m_strIncreaseDetail[iTab, iColumn, i, 0] = ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT");
                        break;
                }
                // (占有点数番号)
                switch (usSC00[i * 19 + 1])
                {
                    // Only value 1 maps to the reserved text. Any other value, including 0, maps
                    // to the using text.
                    case 1:
                        m_strIncreaseDetail[iTab, iColumn, i, 1] = ResourcesDat.Instance.GetResource("RESERVED_STATION");
                        break;
                    default:
                        m_strIncreaseDetail[iTab, iColumn, i, 1] = ResourcesDat.Instance.GetResource("USING_STATIONS");
                        break;
                }

                // (入力状態設定)
                switch (usSC00[i * 19 + 2])
                {
                    // Values other than 0 and 1 map to the text for following the slave station.
                    case 0:
                        m_strIncreaseDetail[iTab, iColumn, i, 2] = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                        break;
                    case 1:
                        m_strIncreaseDetail[iTab, iColumn, i, 2] = ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE");
                        break;
                    default:
                        m_strIncreaseDetail[iTab, iColumn, i, 2] = ResourcesDat.Instance.GetResource("ADJUSTED_TO_THE_SLAVE_STATION");
                        break;
                }

                // Channel j of slot i starts at word i * 19 + 3 + 4j. For example, channel 2 of
                // slot 1 starts at 19 + 3 + 8 = 30.
                for (int j = 0; j < 4; j++)
                {
                    // (入力使用設定 1:使用 0:未使用)
                    switch (usSC00[i * 19 + 3 + (j * 4)])
                    {
                        case 1:
                            m_strADSetting[iTab, iColumn, i, j, 0] = "ON";
                            break;
                        default:
                            m_strADSetting[iTab, iColumn, i, j, 0] = "OFF";
                            break;
                    }
                    // (入力レンジ設定)
                    switch (usSC00[i * 19 + 3 + (j * 4) + 1])
                    {
                        // Range codes 1 to 6 each have their own text. Code 0 and any other
                        // unlisted value show "0-10V".
                        case 1:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "0-5V";
                            break;
                        case 2:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "1-5V";
                            break;
                        case 3:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "0-20mA";
                            break;
                        case 4:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "4-20mA";
                            break;
                        case 5:
                            m_strADSetting[iTab, iColumn, i, j, 1] = ResourcesDat.Instance.GetResource("USER_RANGE1");
                            break;
                        case 6:
                            m_strADSetting[iTab, iColumn, i, j, 1] = ResourcesDat.Instance.GetResource("USER_RANGE2");
                            break;
                        default:
                            m_strADSetting[iTab, iColumn, i, j, 1] = "0-10V";
                            break;
                    }
                    // (入力演算回数)
                    switch (usSC00[i * 19 + 3 + (j * 4) + 2])
                    {
                        // Codes other than 1 to 3, including 0, show the sampling text.
                        case 1:
                            m_strADSetting[iTab, iColumn, i, j, 2] = ResourcesDat.Instance.GetResource("NUMBER_OF_TIMES_AVERAGE");
                            break;
                        case 2:
                            m_strADSetting[iTab, iColumn, i, j, 2] = ResourcesDat.Instance.GetResource("TIME_AVERAGE");
                            break;
                        case 3:
                            m_strADSetting[iTab, iColumn, i, j, 2] = ResourcesDat.Instance.GetResource("MOVING_AVERAGE");
                            break;
                        default:
                            m_strADSetting[iTab, iColumn, i, j, 2] = ResourcesDat.Instance.GetResource("SAMPLING_HARF_SIZE");
                            break;
                    }
                    // The fourth channel word is kept as a plain number, without a range check.
                    m_strADSetting[iTab, iColumn, i,
                                   j, 3] = usSC00[i * 19 + 3 + (j * 4) + 3].ToString();     // (入力移動平均回数)
                }
            }
            // The count is stored only after all eight slots have been walked.
            m_strIncreaseNumber[iTab, iColumn] = iIncNum.ToString();
        }

        // 設定[Fide]ボタン（親機は設定[TopGauge]ボタン）
        private void vbutton4_Click()
        {
            // The message holds placeholder text, which is replaced with the master or slave name
            // before the final confirmation.
            string strMessage = ResourcesDat.Instance.GetResource("MESSAGE_24");
            int iChildNumber = 0;
            int iRow;
            int iColumn;
            // Nothing sets this before the confirmation dialog, so the OK answer alone decides
            // whether the write goes ahead.
            bool blForceExecute = false;

            // 親機と子機の数を調べる
            for (iRow = 0; iRow < m_iMaxChildNumber; iRow++)
            {
                // Row 0 is the master. A selected master does not end the loop, and the first
                // selected slave ends it with break. So if the master and a later slave are both
                // selected, the checks after the loop use the slave's number.
                if (m_bSelectedDevice[tabControl1.SelectedIndex, iRow])
                {
                    iChildNumber = iRow;
                    if (0 == iRow)
                    {
                        strMessage = strMessage.Replace(ResourcesDat.Instance.GetResource("SLAVE_STATION_N"), ResourcesDat.Instance.GetResource("MASTER_STATION"));
                        // start address
                        if (m_DataGridView[tabControl1.SelectedIndex][iChildNumber, 9].Value != null)
                        {
                            int iData = 0;
                            // Only a value that parses as an integer and is larger than
                            // m_iMaxBitNumber stops the click. Empty or non-numeric text passes.
                            if (Int32.TryParse(m_DataGridView[tabControl1.SelectedIndex][iChildNumber, 9].Value.ToString(), out iData) && m_iMaxBitNumber < iData)
                            {
                                //DCM start address ERROR
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_22"), m_TitleString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }
                    else
                    {
                        strMessage = strMessage.Replace(ResourcesDat.Instance.GetResource("SLAVE_STATION_N"),
                                                        ResourcesDat.Instance.GetResource("SLAVE_STATION") + iChildNumber.ToString());
                        break;
                    }

                    // パルス積算 -> 初期値
                    // 送信しない・・・・・・・・・・・・・・・・・・・Empty
                    // 送信・パルス積算・・・・・・・・・・・・・・・・16進法

                    if (0 == iChildNumber || null == m_DataGridView[tabControl1.SelectedIndex][iChildNumber, 5].Value)
                    {
                        // Only the master reaches this point, because the slave branch breaks
                        // first. The check then covers grid columns 1 up to the group count set in
                        // the numeric box.
                        if (0 == iChildNumber)
                        {
                            // Station i is held in grid column i + 1, since column 0 is the
                            // master.
                            for (int i = 0; i < m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value; i++)
                            {
                                string strValue = m_DataGridView[tabControl1.SelectedIndex][i + 1, 6].Value != null ? m_DataGridView[tabControl1.SelectedIndex][i + 1, 6].Value.ToString() : "";
                                strValue = strValue.Trim();
                                // An empty cell becomes "" and fails the 16-character test. The
                                // parse below also rejects 16 characters that are not all hex
                                // digits, such as "00000000000000G0".
                                if (16 != strValue.Length)
                                {
                                    m_DataGridView[tabControl1.SelectedIndex][i + 1, 6].Selected = true;
                                    m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_93"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                                else
                                {
                                    try
                                    {
                                        // Parsed only to test the text; the value is thrown away.
                                        UInt64 u64 = Convert.ToUInt64(strValue, 16);//ok
                                    }
                                    catch
                                    {
                                        m_DataGridView[tabControl1.SelectedIndex][i + 1, 6].Selected = true;
                                        m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_93"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            // 他Tabとの重複をチェック
            bool blFinish = false;
            bool blDialog = false;

            // With a bound of 1, only tab 0 is compared, and only when another tab is selected.
            // blDialog stops the loop after one prompt.
            for (int i = 0; i < 1 && (!blFinish && !blDialog); i++)
            {
                if (i != tabControl1.SelectedIndex)
                {
                    try
                    {
                        int iB = m_ComboBoxUsedFreq[tabControl1.SelectedIndex, 0].SelectedIndex;
                        int iA = m_ComboBoxUsedFreq[i, 0].SelectedIndex;
                        // Equal selected indexes mean both tabs use the same frequency entry. Two
                        // combo boxes with nothing selected both return -1 and also count as
                        // equal.
                        int iDiff = iB - iA;

                        if (0 == iDiff)
                        {
                            // Any answer other than Yes cancels the whole click through blFinish.
                            if (DialogResult.Yes != MessageBox.Show(
                                                            ResourcesDat.Instance.GetResource("MESSAGE_37") +
                                                            tabControl1.TabPages[i].Text +
                                                            ResourcesDat.Instance.GetResource("MESSAGE_1") +
                                                            ResourcesDat.Instance.GetResource("MESSAGE_20") +
                                                            ResourcesDat.Instance.GetResource("MESSAGE_7") +
                                                            ResourcesDat.Instance.GetResource("MESSAGE_30"),
                                                            m_DialogCommonTitle,
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question
                                                            )
                                )
                            {
                                blFinish = true;
                            }
                            blDialog = true;
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception here is only shown, and the click goes on.
                        MessageBox.Show(e.Message.ToString());
                    }
                }
            }
            if (blFinish)
            {
                //処理をブレーク
                return;
            }
            // 同一グループで初期値が被ってないか
            String[] tmp = new[] { "", "" };
            // Runs only for the master. Each pair of non-reserved columns is compared once,
            // because the inner index starts after the outer one.
            for (iColumn = 0; iColumn < m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value && 0 == iChildNumber; iColumn++)
            {
                // Row 8 holds the station kind, and stations marked as reserved are left out of
                // the duplicate check.
                if (ResourcesDat.Instance.GetResource("RESERVED_STATION") != m_DataGridView[tabControl1.SelectedIndex][iColumn + 1, 8].Value.ToString()) //"予約"
                {
                    tmp[0] = m_DataGridView[tabControl1.SelectedIndex][iColumn + 1, 6].Value.ToString();
                    tmp[0] = tmp[0].Trim();
                    for (int jColumn = iColumn + 1; jColumn < m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value; jColumn++)
                    {
                        if (ResourcesDat.Instance.GetResource("RESERVED_STATION") != m_DataGridView[tabControl1.SelectedIndex][jColumn + 1, 8].Value.ToString()) //"予約"
                        {
                            tmp[1] = m_DataGridView[tabControl1.SelectedIndex][jColumn + 1, 6].Value != null ? m_DataGridView[tabControl1.SelectedIndex][jColumn + 1, 6].Value.ToString() : "";
                            tmp[1] = tmp[1].Trim();
                            // The texts are compared after trimming, as plain strings.
                            if (tmp[0] == tmp[1])
                            {
                                //警告ダイアログを表示する
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_15") + m_DataGridView[tabControl1.SelectedIndex][jColumn + 1, 4].Value.ToString() + ResourcesDat.Instance.GetResource("MESSAGE_9")
                                                         , m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // After the warning, the first cell of the clashing pair is
                                // selected and opened for editing.
                                m_DataGridView[tabControl1.SelectedIndex][iColumn + 1, 6].Selected = true;
                                m_DataGridView[tabControl1.SelectedIndex].BeginEdit(true);
                                return;
                            }
                        }
                    }
                }
            }

            // 警告ダイアログを表示し、指示を求める*************************************************************
            if (!blForceExecute && (DialogResult.OK == MessageBox.Show(
                                                        strMessage,
                                                        m_DialogCommonTitle, /* 警告 */
                                                        MessageBoxButtons.OKCancel,
                                                        MessageBoxIcon.Exclamation
                                                        )))
            {
                blForceExecute = true;
            }
            // An empty port name leads to the message at the end instead of a write.
            if (blForceExecute && "" != m_ComboBoxPort[tabControl1.SelectedIndex].Text)
            {
                Cursor.Current = Cursors.WaitCursor;    // set cursor to wave
                string strTmp = "";
                try
                {
                    bool blRet = false;

                    // The written-time cell is saved first so it can be put back if the write
                    // fails.
                    if (null != m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowWrittenTimer].Value)
                    {
                        // 書込た時刻を確保
                        strTmp = m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowWrittenTimer].Value.ToString();
                    }

                    // For the master, button2_ClickCallback(true) must return true before
                    // bWriteCommandParent runs. If it returns false, blRet stays false and the
                    // failure path below shows the error.
                    if (0 == iChildNumber)
                    {
                        //親機写す前に保存済みか確認する
                        if (button2_ClickCallback(true))
                        {
                            //保存済みの前提
                            blRet = bWriteCommandParent(tabControl1.SelectedIndex, iChildNumber);
                            if (blRet)
                            {
                                string[] args = Environment.GetCommandLineArgs();
                                // Without a file argument nothing is copied, and a successful
                                // write ends here.
                                if (1 < args.Length)
                                {
                                    try
                                    {
                                        // The file path is rebuilt from the arguments joined by
                                        // spaces. The space added after the last one is dropped,
                                        // as Windows drops it from a path and Mono does not.
                                        string fname = args[1] + " ";
                                        for (int i = 2; i < args.Length; i++)
                                        {
                                            fname += args[i] + " ";
                                        }
                                        // For example, the arguments "a" and "b.dat" become "a
                                        // b.dat".
                                        fname = fname.Substring(0, fname.Length - 1);
                                        // Attributes are reset first, so a read-only target does
                                        // not block the overwrite.
                                        File.SetAttributes(fname, FileAttributes.Normal);
                                        // The saved temporary file is copied over the old file,
                                        // which stays as it was if the copy fails.
                                        try
                                        {
                                            File.Copy(m_strTemporary, fname, true);
                                            this.Text = fname + " - " + m_TitleString;
                                            // The committed flag is cleared only after the copy
                                            // has succeeded.
                                            m_bAppCommited = false;
                                            File.Delete(m_strTemporary);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    catch
                                    {
                                        // Reached when the path cannot be rebuilt or its
                                        // attributes cannot be set. The temporary file is then
                                        // moved to the first argument alone. An exception from
                                        // Move is caught by the outer handler and handled as a
                                        // failed write.
                                        File.Move(m_strTemporary, args[1]);
                                        this.Text = args[1] + " - " + m_TitleString;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //eepromに重複して設定して、エラーが出たときでもok表示されるように 
                        m_bPatchFlag = false;
                        // The catch below reads m_bPatchFlag after this call and shows no error
                        // while it is true.
                        blRet = bWriteCommandChild(tabControl1.SelectedIndex, iChildNumber);
                    }

                    if (!blRet)
                    {
                        // A false result takes the same path as an exception.
                        throw new Exception();
                    }
                    Cursor.Current = Cursors.Default;   // back it set normal pointer

                }
                catch (Exception)
                {
                    // The port is closed only if it is still open, since a failure during the
                    // exchange can leave it open.
                    if (serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }
                    Cursor.Current = Cursors.Default;   // back it set normal pointer
                    if (!m_bPatchFlag)
                    {
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_39"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // The saved written-time text is put back. It is "" when the cell was empty.
                    m_DataGridView[tabControl1.SelectedIndex][iChildNumber, m_iRowWrittenTimer].Value = strTmp;
                }
            }
            else if (blForceExecute && "" == m_ComboBoxPort[tabControl1.SelectedIndex].Text)
            {
                MessageBox.Show(
                        ResourcesDat.Instance.GetResource("MESSAGE_105"),   // シリアルポートが選択されていません。
                        m_DialogCommonTitle, /* 警告 */
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation
                        );
            }
        }

        // 設定[Fide]クリック（親機は設定[TopGauge]クリック）
        private void button4_Click(object sender, EventArgs e)
        {
            // The click event only forwards to vbutton4_Click.
            vbutton4_Click();
        }

        // 計測値補正値(P200)
        private void vMeasurementOffset(int iTab, int iChild, Byte[] bParentCommandP2, int iRow, UInt16 uiIndex)
        {
            // Encodes the cell at column iChild + 1, row iRow, into the word at 1490 + iChild * 5
            // + uiIndex, so each station owns five words. For example, iChild 2 and uiIndex 1
            // write word 1501. A value that parses is written to the buffer, and otherwise the
            // cell is refilled from the word already there.
            bool blError = false;
            if (null != m_DataGridView[iTab][iChild + 1, iRow].Value)
            {
                double dblValue;
                if (double.TryParse(m_DataGridView[iTab][iChild + 1, iRow].Value.ToString(), out dblValue))
                {
                    double main = dblValue * 10;
                    // The cast truncates toward zero, so 2.57 gives 25 and -0.04 gives 0.
                    Int16 i16 = (Int16)(main);

                    //符号あり場合
                    if (0 > i16)
                    {
                        // Negative values are stored as their magnitude plus 1000, so -2.5 gives
                        // 25 + 1000 = 1025.
                        i16 *= -1;
                        i16 += 1000;
                    }
                    UInt16 us = (UInt16)i16;
                    vConvertTobyte(bParentCommandP2, us, 1490 + (iChild * 5) + uiIndex);
                }
                else
                {
                    blError = true;
                }
            }
            else
            {
                blError = true;
            }
            if (blError)
            {
                // For a bad cell, the word already in the buffer is shown, with the negative
                // form above undone, and divided by ten. For example, 25 shows as "2.5" and 1025
                // as "-2.5".
                UInt16 ut = uiConvertToUShort(bParentCommandP2, 1490 + (iChild * 5) + uiIndex);
                Int16 i16 = (Int16)ut;
                // A word of exactly 1000 is not above 1000, so it shows as "100".
                if (1000 < i16)
                {
                    i16 = (Int16)(1000 - i16);
                }
                float fl = i16;
                // The division is done in double, and the text follows the current culture's
                // number format.
                m_DataGridView[iTab][iChild + 1, iRow].Value = (fl / 10d).ToString();
            }
        }
    }
}
