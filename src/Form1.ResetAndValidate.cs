/*
 * Resets one sheet's settings to defaults after the user confirms, validates edited grid cells by
 * their row, and sends a reset frame to a device over the serial port, checking for an ACK reply.
 * It also forwards events from each tab's controls to shared handlers, passing a tab number.
 * Per-tab state lives in arrays indexed by tab, and for devices also by grid column. The reset,
 * validation, selection and serial code use tabControl1.SelectedIndex, so they act on whichever
 * tab is selected, while the per-control handlers pass a fixed tab number. In every grid, column 0
 * holds the parent device and columns 1 onward hold children, with each setting in a fixed row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management;

namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        //--------------------------------
        private void button5_Click(object sender, EventArgs e)
        {
            // Initialize
            int iTab = tabControl1.SelectedIndex;
            string[] arrayPort = SerialPort.GetPortNames();
            // Resets every setting of the selected tab's sheet, but only if the user answers the
            // warning dialog with OK. Cancel leaves the grid and all per-tab arrays untouched.
            // iTab is read once, before the dialog, and indexes every control and state array
            // below, so the whole reset targets that one sheet.
            DialogResult res = MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_34"), m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (DialogResult.OK == res)
            {
                // The default caption comes from the zero-based tab index, so tab 0 becomes
                // "Sheet1" and tab 2 becomes "Sheet3".
                this.tabControl1.SelectedTab.Text = "Sheet" + (iTab + 1).ToString();

                // 周波数グループ
                m_NumericUpDownFreqGroup[iTab].Value = 1;
                // Default Selected Group-Number
                m_ComboBoxGroupNumber[iTab].SelectedIndex = 1;
                // Default Selected CommunicationSpeed
                m_ComboBoxCommunicationSpeed[iTab].SelectedIndex = 0; // Normal
                // The speed, channel and frequency-group combos are set to fixed indices and then
                // hidden. Their defaults still apply after a reset, but the user can no longer see
                // or change them.
                m_ComboBoxCommunicationSpeed[iTab].Visible = false;
                // Default Selected UsedFreqCh
                m_ComboBoxUsedFreqCh[iTab].SelectedIndex = 0; // all channels
                m_ComboBoxUsedFreqCh[iTab].Visible = false;
                // Default Selected FreqGroup
                m_ComboBoxFreqGroup[iTab].SelectedIndex = 15;
                m_ComboBoxFreqGroup[iTab].Visible = false;
                // UsedFreq
                m_ComboBoxUsedFreq[iTab, 0].SelectedIndex = 0;
                // Only the first of the three used-frequency combos stays enabled. The second and
                // third are reset to index 0, disabled and hidden.
                m_ComboBoxUsedFreq[iTab, 0].Enabled = true;
                m_ComboBoxUsedFreq[iTab, 1].SelectedIndex = 0;
                m_ComboBoxUsedFreq[iTab, 1].Enabled = false;
                m_ComboBoxUsedFreq[iTab, 1].Visible = false;
                m_ComboBoxUsedFreq[iTab, 2].SelectedIndex = 0;
                m_ComboBoxUsedFreq[iTab, 2].Enabled = false;
                m_ComboBoxUsedFreq[iTab, 2].Visible = false;
                // Default Frequency Value
                vSetFrequencyGroup(iTab);
                // Default ComboBoxMode
                m_ComboBoxMode[iTab].Text = ResourcesDat.Instance.GetResource("MESH_STRING");
                // Default ComboBoxMaxRelay
                m_ComboBoxMaxRelay[iTab].Text = "1";
                m_ComboBoxMaxRelay[iTab].Enabled = true;
                
                // Initialize
                m_DataGridView[iTab][0, m_iRowOutputErec].Value = "6.3mW(8dBm)";
                // Column 0 holds the parent device and gets its own defaults here, with rows 5, 6
                // and the written-timer row cleared to empty text. The loop below starts at column
                // 1 and so never touches these values.
                m_DataGridView[iTab][0, m_iRowErrorData].Value = ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD");
                m_DataGridView[iTab][0, m_iRowErrorTimeout].Value = "0.0";
                m_DataGridView[iTab][0, 5].Value = "";
                m_DataGridView[iTab][0, 6].Value = "";
                m_DataGridView[iTab][0, m_iRowWrittenTimer].Value = "";
                m_comboBoxSystemType[iTab].SelectedIndex = 0;

                // 中継
                for (int i = 1; i < m_iMaxChildNumber; i++)
                {
                    // The grid indexer takes the column first and the row second, so i selects a
                    // child column. Rows are addressed through the m_iRow fields or by fixed
                    // numbers.
                    m_DataGridView[iTab][i, 5].Value = "";
                    m_DataGridView[iTab][i, 6].Value = "";
                    m_DataGridView[iTab][i, 8].Value = ResourcesDat.Instance.GetResource("NORMAL_STATION");
                    m_DataGridView[iTab][i, m_iRowOutputErec].Value = "6.3mW(8dBm)";
                    m_DataGridView[iTab][i, m_iRowErrorData].Value = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                    m_DataGridView[iTab][i, m_iRowErrorOutput].Value = ResourcesDat.Instance.GetResource("B_CONTACT");
                    m_DataGridView[iTab][i, m_iRowErrorTimeout].Value = "0.0";
                    m_DataGridView[iTab][i, m_iRowWrittenTimer].Value = "";

                    m_DataGridView[iTab][i, m_iRowSendInterval].Value = "01:00";
                    m_DataGridView[iTab][i, m_iRowChildType].Value = m_strR4ML;
                    m_DataGridView[iTab][i, m_iRowTempOffset].Value = "0.0";
                    m_DataGridView[iTab][i, m_iRowHumidOffset].Value = "0.0";

                    m_DataGridView[iTab][i, 8].Value = ResourcesDat.Instance.GetResource("NORMAL_STATION");
                    m_DataGridView[iTab][i, m_iRowOutputErec].Value = "6.3mW(8dBm)";

                    // The error-data row gets a new combo box cell whose only items are the clear
                    // and hold strings. Its value is set only after the cell is placed in the
                    // grid, because the new cell replaces the old one together with its value.
                    DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                    dataGridViewComboBoxCell.Items.AddRange(ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"), ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"));
                    m_DataGridView[iTab][i, m_iRowErrorData] = dataGridViewComboBoxCell;
                    m_DataGridView[iTab][i, m_iRowErrorData].Value = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");

                    m_DataGridView[iTab][i, m_iRowErrorOutput].Value = ResourcesDat.Instance.GetResource("B_CONTACT");

                    // Each button cell copies button1's back color into both BackColor and
                    // SelectionBackColor, so a selected button looks the same as an unselected
                    // one.
                    DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                    buttonCell.Value = ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");
                    buttonCell.Style.BackColor = this.button1.BackColor;
                    buttonCell.Style.SelectionBackColor = buttonCell.Style.BackColor;
                    m_DataGridView[iTab][i, m_iRowIncNumber] = buttonCell;
                    // vSetSensorTypeEnable receives the same m_strR4ML type that was just written
                    // into the child-type row, so its per-type enabling matches the default type.
                    vSetSensorTypeEnable(iTab, i, m_strR4ML);

                    // 書込(子機
                    DataGridViewButtonCell buttonCell2 = new DataGridViewButtonCell();
                    buttonCell2.Value = ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");
                    buttonCell2.Style.BackColor = this.button1.BackColor;
                    buttonCell2.Style.SelectionBackColor = buttonCell2.Style.BackColor;
                    // Rows 0, 1 and 3 of every child column are replaced with button cells
                    // labelled write, read and "Test". Whatever cell type those rows held before
                    // is replaced.
                    m_DataGridView[iTab][i, 0] = buttonCell2;

                    // 読込( 子機
                    DataGridViewButtonCell buttonCell3 = new DataGridViewButtonCell();
                    buttonCell3.Value = ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");
                    buttonCell3.Style.BackColor = this.button1.BackColor;
                    buttonCell3.Style.SelectionBackColor = buttonCell3.Style.BackColor;
                    m_DataGridView[iTab][i, 1] = buttonCell3;

                    //設定
                    DataGridViewButtonCell buttonCell4 = new DataGridViewButtonCell();
                    buttonCell4.Value = ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");
                    buttonCell4.Style.BackColor = this.button1.BackColor;
                    buttonCell4.Style.SelectionBackColor = buttonCell4.Style.BackColor;
                    // The pulse-count row of each child column becomes a settings button labelled
                    // from the PULSE_COUNT_SETTING resource.
                    m_DataGridView[iTab][i, m_iRowPurseCount] = buttonCell4;

                    m_DataGridView[iTab][i, m_iRowSendInterval].Value = "01:00"; //送信間隔
                    m_DataGridView[iTab][i, m_iRowChildType].Value = m_strR4ML;
                    m_DataGridView[iTab][i, m_iRowTempOffset].Value = "0.0";
                    m_DataGridView[iTab][i, m_iRowHumidOffset].Value = "0.0";

                    DataGridViewButtonCell buttonCell1 = new DataGridViewButtonCell();
                    buttonCell1.Value = ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");
                    buttonCell1.Style.BackColor = this.button1.BackColor;
                    buttonCell1.Style.SelectionBackColor = buttonCell.Style.BackColor;
                    m_DataGridView[iTab][i, m_iRowIncNumber] = buttonCell1;

                    m_DataGridView[iTab][i, m_iRowOffset3].Value = "0.0";
                    m_DataGridView[iTab][i, m_iRowOffset4].Value = "0.0";
                    // The send interval and I/O delay defaults are mm:ss text, the same format the
                    // row validators parse with bCheckMinute_Second2 and bCheckMinute_Second.
                    m_DataGridView[iTab][i, m_iRowIODelay].Value = "00:05"; //入出力遅延

                    //Test
                    DataGridViewButtonCell buttonCellTest = new DataGridViewButtonCell();
                    buttonCellTest.Value = "Test";
                    buttonCellTest.Style.BackColor = this.button1.BackColor;
                    buttonCellTest.Style.SelectionBackColor = buttonCellTest.Style.BackColor;
                    m_DataGridView[iTab][i, 3] = buttonCellTest;
                }

                // child番号 設定
                // ラジオボタン位置
                Point pTarget = m_DataGridView[iTab].Location;
                // Centres the tab's first radio button over column 0 of grid row 1. The row header
                // width and half the column width are added, and half the button's size is
                // subtracted. For example, a grid at (10, 20) with a 40-pixel header, a 100-pixel
                // column 0, a 22-pixel row 1 and a 14 by 14 button gives X = 10 + 40 + 50 - 7 = 93
                // and Y = 20 + 11 - 7 = 24.
                Point pR = new Point(pTarget.X + m_DataGridView[iTab].RowHeadersWidth + (m_DataGridView[iTab].Columns[0].Width / 2) - (m_radioButtonArray[iTab, 0].Width / 2),
                                     m_DataGridView[iTab].Location.Y + (m_DataGridView[iTab].Rows[1].Height / 2) - (m_radioButtonArray[iTab, 0].Height / 2));
                m_radioButtonArray[iTab, 0].Location = pR;
                // vChildNumber_ChangedEx runs after the radio button is moved and before it is
                // checked, so it sees the reset grid.
                vChildNumber_ChangedEx(iTab);
                // Checking the button can raise its CheckedChanged handler. This tab's
                // m_radioButtonIndex slots 0 and 1 are reset to 0 and 1 only after that.
                m_radioButtonArray[iTab, 0].Checked = true;
                m_radioButtonIndex[iTab, 0] = 0;
                m_radioButtonIndex[iTab, 1] = 1;

                // EX
                for (int w = 0; w < m_iMaxChildNumber; w++)
                {
                    // This loop starts at 0, so it resets the expansion state of column 0 as well
                    // as every child column. That state lives in per-tab, per-column arrays rather
                    // than in the grid.
                    m_strRelayNumber[iTab, w] = "0";
                    m_strRelay15Number[iTab, w, 0] = "";
                    m_strRelay15Number[iTab, w, 1] = "";
                    m_strRelay15Number[iTab, w, 2] = "";
                    m_strRelay15Number[iTab, w, 3] = "";
                    m_strRelay15Number[iTab, w, 4] = "";
                    m_bEnablePurseCount[iTab, w] = false;
                    m_strConfigPurseCount[iTab, w] = "0";
                    m_strCountColumn[iTab, w] = "8";
                    m_strCountColumn2[iTab, w] = "8";
                    m_strInitialValue[iTab, w] = "0";
                    m_strInitialValue2[iTab, w] = "0";
                    m_strIncreaseNumber[iTab, w] = "0";
                    for (int i = 0; i < (int)EM_MAX_CONTACT.eMax; i++)
                    {
                        // Three detail strings are reset for each contact up to
                        // EM_MAX_CONTACT.eMax. Each contact also has four AD slots of four fields
                        // each, set to "OFF", "0-10V", the sampling resource string and "0".
                        m_strIncreaseDetail[iTab, w, i, (int)EM_IndexOf.eBitPos] = ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT");
                        m_strIncreaseDetail[iTab, w, i, (int)EM_IndexOf.eUsedStationNo] = ResourcesDat.Instance.GetResource("USING_STATIONS");
                        m_strIncreaseDetail[iTab, w, i, (int)EM_IndexOf.eMode] = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");

                        for (int k = 0; k < 4; k++)
                        {
                            m_strADSetting[iTab, w, i, k, 0] = "OFF";
                            m_strADSetting[iTab, w, i, k, 1] = "0-10V";
                            m_strADSetting[iTab, w, i, k, 2] = ResourcesDat.Instance.GetResource("SAMPLING_HARF_SIZE");
                            m_strADSetting[iTab, w, i, k, 3] = "0";

                        }
                    }
                    // Bit and word counts are recomputed from the arrays just reset, so these
                    // calls must come after the inner loops. For column 0, the value written here
                    // is replaced by the sheet totals after the loop.
                    m_DataGridView[iTab][w, 9].Value = iNumOfBitEX(iTab, w).ToString();
                    m_DataGridView[iTab][w, m_iRowWordNumber].Value = iNumOfWordEX(iTab, w).ToString();
                }
                // Column 0 shows the sheet totals from strNumOfTotalBit and strNumOfTotalWord.
                // These are called only after every column has been reset, so the totals reflect
                // the defaults.
                m_DataGridView[iTab][0, 9].Value = strNumOfTotalBit(iTab);
                m_DataGridView[iTab][0, m_iRowWordNumber].Value = strNumOfTotalWord(iTab);


                // initialize to configuration
                // Ethernet I/F
                m_strNetworkNumber[iTab] = "00";
                // The Ethernet interface defaults are stored per tab as plain text. Nothing here
                // parses or range-checks them.
                m_strPCNumber[iTab] = "FF";
                m_strRequestIONumber[iTab] = "3FF";
                m_strRequestUnitNumber[iTab] = "00";
                m_strCPUManageTimer[iTab] = "16";
                m_strBitInputKind[iTab] = "X";
                m_strBitInputNo[iTab] = "1000";
                m_strBitOutputKind[iTab] = "Y";
                m_strBitOutputNo[iTab] = "1000";
                m_strWordInputKind[iTab] = "D";
                m_strWordInputNo[iTab] = "300";
                m_strWordOutputKind[iTab] = "D";
                m_strWordOutputNo[iTab] = "600";
                m_strRouteOutputKind[iTab] = "D";
                m_strRouteOutputNo[iTab] = "5000";
                m_strSystemRegionOutputKind[iTab] = "D";
                m_strSystemRegionOutputNo[iTab] = "1000";
                m_strSystemRegionInputKind[iTab] = "D";
                m_strSystemRegionInputNo[iTab] = "1050";

                // IP address
                m_strSelfIPAddress[iTab, 0] = "192";
                // Each address is stored per tab as four separate octet strings. The self and
                // partner defaults differ only in the last octet, and the subnet mask's last octet
                // is "0".
                m_strSelfIPAddress[iTab, 1] = "168";
                m_strSelfIPAddress[iTab, 2] = "10";
                m_strSelfIPAddress[iTab, 3] = "2";
                m_strSubnetMask[iTab, 0] = "255";
                m_strSubnetMask[iTab, 1] = "255";
                m_strSubnetMask[iTab, 2] = "255";
                m_strSubnetMask[iTab, 3] = "0";
                m_strPartnerIPAddress[iTab, 0] = "192";
                m_strPartnerIPAddress[iTab, 1] = "168";
                m_strPartnerIPAddress[iTab, 2] = "10";
                m_strPartnerIPAddress[iTab, 3] = "3";
                // The port numbers, timeout and protocol are also kept as per-tab strings. The
                // protocol default is "0".
                m_strPartnerPortNumber[iTab] = "C100";
                m_strSelfPortNumber[iTab] = "C000";
                m_strEthernetTimeOut[iTab] = "5000";
                m_strProtocol[iTab] = "0";
            }
        }
        /// <summary>
        /// The result depends only on whether the cell's column index equals m_iOldSelectedRow. The
        /// grid lookup before the comparison reads the selected tab's grid, using m_iOldSelectedRow
        /// as the column and the cell's row index as the row.
        /// </summary>
        private bool isFirst(DataGridViewCell cell)
        {
            // upperRightセルと同じ横幅(child#)のセルがチェック付けられていればtrue
            DataGridViewCell cellUR = m_DataGridView[tabControl1.SelectedIndex][m_iOldSelectedRow, cell.OwningRow.Index];
            return m_iOldSelectedRow == cell.ColumnIndex;
        }
        private void vSetSelectedDevice(int iColumn)
        {
            // Marks exactly one column of the selected tab as the selected device: entry iColumn
            // becomes true and all others false. If iColumn is outside 0 to m_iMaxChildNumber - 1,
            // every entry ends up false.
            for (int i = 0; i < m_iMaxChildNumber; i++)
            {
                if (iColumn == i)
                {
                    m_bSelectedDevice[tabControl1.SelectedIndex, i] = true;
                }
                else
                {
                    m_bSelectedDevice[tabControl1.SelectedIndex, i] = false;
                }
            }

        }
        //------------------------------------------------------------------------
        // Initialize ボタン
        private DataGridViewButtonCell cButtonGet(Color cColor, string sText)
        {
            // Returns a new button cell with the given text and back color. SelectionBackColor
            // copies BackColor so that selecting the cell does not recolor it.
            DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
            buttonCell.Value = sText;
            buttonCell.Style.BackColor = cColor;
            buttonCell.Style.SelectionBackColor = buttonCell.Style.BackColor;
            return buttonCell;
        }
        private bool bRadioMachineReset(int iColumn)
        {
            // Sends one reset frame over serialPort1 and returns true only when the reply passes
            // the ACK check below. iColumn 0 selects the first frame and any other value selects
            // the second; the two frames differ in a single byte.
            bool bRet = false;
            byte[] btDataRESEP = new byte[] { STX, 0x52, 0x45, 0x53, 0x45, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0x5D };
            byte[] btDataRESEC = new byte[] { STX, 0x52, 0x45, 0x53, 0x45, 0x43, 0x30, 0x30, 0x30, 0x30, ETX, 0x5D };
            // Data is 12 bytes long, but the read below fills at most its first 10 bytes.
            byte[] Data = new byte[12];			// レスポンス

            // The last byte of each frame is overwritten with the result of b_crc_cal, which is
            // given the frame's length and bytes, before anything is sent.
            btDataRESEP[12 - 1] = b_crc_cal(btDataRESEP.Length, btDataRESEP);
            btDataRESEC[12 - 1] = b_crc_cal(btDataRESEC.Length, btDataRESEC);
            // The port name comes from the selected tab's port combo box text. The 50 ms read and
            // write timeouts stop a silent device from blocking the caller for long.
            serialPort1.PortName = m_ComboBoxPort[tabControl1.SelectedIndex].Text;
            serialPort1.WriteTimeout = 50;
            serialPort1.ReadTimeout = 50;
            // Open and Write are outside the try block, so their exceptions reach the caller.
            // DiscardInBuffer drops stale bytes so that the reply read next belongs to this
            // request.
            serialPort1.Open();
            serialPort1.DiscardInBuffer();

            if (0 == iColumn)
            {
                serialPort1.Write(btDataRESEP, 0, btDataRESEP.Length);
            }
            else
            {
                serialPort1.Write(btDataRESEC, 0, btDataRESEC.Length);
            }
            int iCnt = 0;
            try
            {
                serialPort1.ReadByte(); // STX
                // Read can return fewer bytes than requested. A short read leaves iCnt below
                // 10 and fails the check below.
                iCnt = serialPort1.Read(Data, 0, 10);
                serialPort1.ReadByte(); // ETX
            }
            catch
            {

            }
            // The port is closed after each attempt, whether or not the reads succeeded, so the
            // next call opens it again.
            serialPort1.Close();


            // The reset counts as acknowledged only if the read returned exactly 10 bytes and
            // Data[1] to Data[3] are the 'A', 'C' and 'K' bytes. Any mismatch, including a timeout
            // that left iCnt at 0, returns false.
            if ((10 == iCnt) && (0x41 == Data[1]) && (0x43 == Data[2]) && (0x4B == Data[3]))		// 0x41 = A , 0x43 = C , 0x4B = K
            {
                bRet = true;
            }
            return bRet;

        }
        // cellClick --BEGIN
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards content clicks in the first tab's grid to the shared handler with tab index
            // 0.
            m_DataGridView_CellContentClick(0, e);
        }
        // --END
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }
        //---------------
        private void m_DataGridView_CellValidating(int iIndex, DataGridViewCellValidatingEventArgs e)
        {
            // Checks an edited cell according to its row index. Invalid text sets e.Cancel, which
            // keeps the cell in edit mode. Rows 0, 1, 2 and 6 never set m_bAppCommited, and rows
            // 20, 22, 23 and 26 set it only for the columns they check. The grid is looked up
            // through tabControl1.SelectedIndex.
            switch (e.RowIndex)
            {
                case 14: //通信リトライ時間
                    m_bAppCommited = true;
                    try
                    {
                        String str = e.FormattedValue.ToString();
                        // Row 14 accepts any number that float.Parse reads between 0 and
                        // m_TimeOutMax and that contains no comma. For example, "2.5" passes when
                        // m_TimeOutMax is at least 2.5, while "-1" and "2,5" are rejected. Empty
                        // or non-numeric text makes float.Parse throw, and the catch shows the
                        // same message.
                        float fRetry = float.Parse(str);
                        if ((fRetry < 0) || (m_TimeOutMax < fRetry) || (-1 != str.IndexOf(","))) // 小数点以下の桁数
                        {
                            // データ異常時における値が不正です。
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_6"),
                                m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                    catch
                    {
                        // データ異常時における値が不正です。
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_6"),
                            m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                    break;
                case 5:
                    m_bAppCommited = true;
                    try
                    {
                        // Column 0 is skipped, so the parent column's row 5 takes any text without
                        // a message.
                        if (e.ColumnIndex != 0)
                        {
                            String sVal = e.FormattedValue.ToString();
                            int iVal = int.Parse(sVal);
                            // Accepted text is exactly 8 characters that int.Parse reads as
                            // non-negative, such as "12345678". "1234567" fails the length check
                            // and "-1234567" fails the sign check.
                            if ((8 != sVal.Length) || (iVal < 0))
                            {
                                // 入力した値が不正です。
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_4"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }

                            if (false == e.Cancel)
                            {
                                // Dividing by 100000 keeps the top three of the eight digits, so
                                // "12345678" gives 123. A result of 0, as from "00012345", or
                                // above 254, as from "25500000", falls back to 1.
                                int Rnd = (iVal / 100000);
                                if ((0 == Rnd) || (254 < Rnd))
                                {
                                    Rnd = 1;
                                }
                                // 未設定なら上位3桁の値をセット
                                String sWriteChildNo = (m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, 6].Value == null) ? "" : m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, 6].Value.ToString();
                                // Row 6 of the same column receives Rnd only when that row is null
                                // or empty, so a value already entered there is never overwritten.
                                if (0 == sWriteChildNo.Length)
                                {
                                    m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, 6].Value = Rnd;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // When parsing throws, empty text passes without a message, which lets row
                        // 5 be cleared. Any other unparsable text is rejected.
                        String sVal = e.FormattedValue.ToString();
                        if (0 != sVal.Length)
                        {
                            // 入力した値が不正です。
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_4"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }

                    break;
                case 20: //入出力遅延
                    if (0 < e.ColumnIndex)
                    {
                        String str = e.FormattedValue.ToString();
                        // Row 20 accepts only mm:ss times from 01:00 to 99:59. m_bAppCommited is
                        // set for every non-zero column even when the edit is cancelled.
                        if (false == bCheckMinute_Second(str))
                        {
                            //入力した値が不正です。
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_51"),
                                m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }

                        m_bAppCommited = true;
                    }

                    break;

                case 26: //送信間隔
                    if (0 < e.ColumnIndex)
                    {
                        String str = e.FormattedValue.ToString();

                        // Row 26 is checked only when the column's child type is m_strR4ML, and it
                        // uses bCheckMinute_Second2, which also allows 00:00. Other child types
                        // accept any text and leave m_bAppCommited unchanged.
                        if (m_strR4ML == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowChildType].Value.ToString())
                        {
                            if (false == bCheckMinute_Second2(str))
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_97"),
                                    m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }

                            m_bAppCommited = true;
                        }
                    }
                    
                    break;

                case 22: //温度オフセット
                    // The temperature offset is checked only for the two SN001 child types, and
                    // the null test comes before ToString is called. Values from -99.9 to 99.9
                    // inclusive pass, while "100" or "abc" show MESSAGE_18. Other types accept any
                    // text.
                    if ((0 < e.ColumnIndex) && (null != m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowChildType].Value))
                    {
                        if ((m_strSN001_Router == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowChildType].Value.ToString())
                            || (m_strSN001_EndDevice == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowChildType].Value.ToString()))
                        {
                            try
                            {
                                String str = e.FormattedValue.ToString();
                                float fVal = float.Parse(str);
                                if ((fVal < float.Parse("-99.9")) || (float.Parse("99.9") < fVal))
                                {
                                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_18"),
                                        m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                }
                            }
                            catch
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_18"),
                                    m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }

                            m_bAppCommited = true;
                        }
                    }

                    break;

                case 23: //湿度オフセット
                    // Same rule as the temperature row, with the same -99.9 to 99.9 range, but
                    // failures show MESSAGE_28.
                    if ((0 < e.ColumnIndex) && (null != m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowChildType].Value))
                    {
                        if ((m_strSN001_Router == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowChildType].Value.ToString())
                            || (m_strSN001_EndDevice == m_DataGridView[tabControl1.SelectedIndex][e.ColumnIndex, m_iRowChildType].Value.ToString()))
                        {
                            try
                            {
                                String str = e.FormattedValue.ToString();
                                float fVal = float.Parse(str);
                                if ((fVal < float.Parse("-99.9")) || (float.Parse("99.9") < fVal))
                                {
                                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_28"),
                                        m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                }
                            }
                            catch
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_28"),
                                    m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                e.Cancel = true;
                            }

                            m_bAppCommited = true;
                        }
                    }

                    break;

                // These rows are neither checked nor counted toward m_bAppCommited.
                case 0:
                case 1:
                case 2:
                case 6:
                    break;

                case 3:
                case 4:
                case 21:
                case 24:
                case 25:
                default:
                    // Rows 3, 4, 21, 24 and 25, and any row not listed, are never rejected; they
                    // only set m_bAppCommited.
                    m_bAppCommited = true;

                    break;
            }
        }
        //------------------------------------------------------
        private bool bCheckMinute_Second(string strTarget)
        {
            bool bRet = false;
            string[] sVal;
            string[] sDelimiter = { ":" };
            // Splits on ":" and needs exactly two parts that int.TryParse reads, with minutes 0 to
            // 99 and seconds 0 to 59. The total seconds must then be 60 to 5999. For example,
            // "01:30" gives 90 and passes, "00:45" gives 45 and fails, "1:5" gives 65 and passes,
            // and "10:60" fails the seconds check.
            sVal = strTarget.Split(sDelimiter, StringSplitOptions.None);

            int iaa = 0;
            int ibb = 0;
            int ivl = 0;
            if ((2 == sVal.Length) && int.TryParse(sVal[0], out iaa) && int.TryParse(sVal[1], out ibb))
            {
                if ((0 <= ibb) && (ibb < 60) && (0 <= iaa) && (iaa < 100))
                {
                    ivl = ibb + (iaa * 60);
                    if ((60 <= ivl) && (ivl <= 5999))	//01:00～99:59
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        private bool bCheckMinute_Second2(string strTarget)
        {
            bool bRet = false;
            string[] sVal;
            string[] sDelimiter = { ":" };
            // Same parsing and ranges as bCheckMinute_Second but with no lower bound, so "00:00"
            // gives 0 and passes. With minutes at most 99 and seconds at most 59, the total is at
            // most 99 * 60 + 59 = 5999.
            sVal = strTarget.Split(sDelimiter, StringSplitOptions.None);

            int iaa = 0;
            int ibb = 0;
            int ivl = 0;
            if ((2 == sVal.Length) && int.TryParse(sVal[0], out iaa) && int.TryParse(sVal[1], out ibb))
            {
                if ((0 <= ibb) && (ibb < 60) && (0 <= iaa) && (iaa < 100))
                {
                    ivl = ibb + (iaa * 60);
                    if (ivl <= 5999)    //00:00～99:59
                    {
                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        //---------------
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Forwards validation of the first tab's grid to the shared handler with tab index 0.
            m_DataGridView_CellValidating(0, e);
        }
        //---------------
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Starts editing with the text selected and opens the combo drop-down at once. For
                // a cell whose editor is not a combo box, ctl is null and setting DroppedDown
                // throws; the catch swallows that, so such cells simply enter edit mode.
                this.dataGridView1.BeginEdit(true);
                DataGridViewComboBoxEditingControl ctl = this.dataGridView1.EditingControl as DataGridViewComboBoxEditingControl;
                ctl.DroppedDown = true;
            }
            catch
            {
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {

        }
        //---------------
        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            // The up-down controls 3 to 6 map to tabs 1 to 4 and re-run the child-number logic for
            // their own tab.
            vChildNumber_ChangedEx(1);
        }
        private void numericUpDown4_ValueChanged(object sender, EventArgs e)
        {
            vChildNumber_ChangedEx(2);
        }
        private void numericUpDown5_ValueChanged(object sender, EventArgs e)
        {
            vChildNumber_ChangedEx(3);
        }
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            vChildNumber_ChangedEx(4);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            // Only makes radioButton15 visible; it does not check the button.
            radioButton15.Visible = true;
        }

        //--------------------------------
        private void dataGridView2_Scroll(object sender, ScrollEventArgs e)
        {
            //// 中継機
            dataGridView_ScrollEx(1, e.NewValue);
        }

        /// <summary>
        /// The scroll handlers for grids 2 to 5 pass tabs 1 to 4 and the new scroll position to
        /// dataGridView_ScrollEx.
        /// </summary>
        private void dataGridView3_Scroll(object sender, ScrollEventArgs e)
        {
            //// 中継機
            dataGridView_ScrollEx(2, e.NewValue);
        }

        private void dataGridView4_Scroll(object sender, ScrollEventArgs e)
        {
            //// 中継機
            dataGridView_ScrollEx(3, e.NewValue);
        }

        private void dataGridView5_Scroll(object sender, ScrollEventArgs e)
        {
            //// 中継機
            dataGridView_ScrollEx(4, e.NewValue);
        }

        private void comboBox13_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void comboBox22_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void comboBox31_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void comboBox40_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void comboBox14_SelectedValueChanged(object sender, EventArgs e)
        {
            // comboBox14, 23, 32 and 41 forward mode changes for tabs 1, 2, 3 and 4 to
            // m_ComboBoxMode_SelectedValueChanged.
            m_ComboBoxMode_SelectedValueChanged(1);
        }

        private void comboBox23_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMode_SelectedValueChanged(2);
        }

        private void comboBox32_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMode_SelectedValueChanged(3);
        }

        private void comboBox41_SelectedValueChanged(object sender, EventArgs e)
        {
            m_ComboBoxMode_SelectedValueChanged(4);
        }

        private void dataGridView5_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView4_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView3_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView2_SelectionChanged(object sender, EventArgs e)
        {

        }


        //****************************************************************************
        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button that becomes unchecked, so only the newly
            // checked one acts. Tab 1 buttons 13 to 19 pass m_radioButtonIndex slots 0 to 6.
            if (true == radioButton13.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[1, 0], 1);
            }
        }
        //------------------
        private void radioButton14_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton14.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[1, 1], 1);
            }
        }
        //------------------
        private void radioButton15_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton15.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[1, 2], 1);
            }
        }
        //------------------
        private void radioButton16_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton16.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[1, 3], 1);
            }
        }
        //------------------
        private void radioButton17_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton17.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[1, 4], 1);
            }
        }
        //------------------
        private void radioButton18_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton18.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[1, 5], 1);
            }
        }
        //------------------
        private void radioButton19_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton19.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[1, 6], 1);
            }
        }

        //----------------
        private void radioButton25_CheckedChanged(object sender, EventArgs e)
        {
            // Tab 2 buttons 25 to 34 pass m_radioButtonIndex slots 0 to 9 for tab 2. Each acts
            // only when it becomes checked.
            if (true == radioButton25.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 0], 2);
            }
        }
        //------------------
        private void radioButton26_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton26.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 1], 2);
            }
        }
        //------------------
        private void radioButton27_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton27.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 2], 2);
            }
        }
        //------------------
        private void radioButton28_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton28.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 3], 2);
            }
        }
        //------------------
        private void radioButton29_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton29.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 4], 2);
            }
        }
        //------------------
        private void radioButton30_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton30.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 5], 2);
            }
        }
        //------------------
        private void radioButton31_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton31.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 6], 2);
            }
        }
        //------------------
        private void radioButton32_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton32.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 7], 2);
            }
        }
        //------------------
        private void radioButton33_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton33.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 8], 2);
            }
        }
        //------------------
        private void radioButton34_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton34.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[2, 9], 2);
            }
        }

        //----------------
        private void radioButton37_CheckedChanged(object sender, EventArgs e)
        {
            // Tab 3 buttons 37 to 43 pass m_radioButtonIndex slots 0 to 6 for tab 3. Each acts
            // only when it becomes checked.
            if (true == radioButton37.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[3, 0], 3);
            }
        }
        //------------------
        private void radioButton38_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton38.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[3, 1], 3);
            }
        }
        //------------------
        private void radioButton39_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton39.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[3, 2], 3);
            }
        }
        //------------------
        private void radioButton40_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton40.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[3, 3], 3);
            }
        }
        //------------------
        private void radioButton41_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton41.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[3, 4], 3);
            }
        }
        //------------------
        private void radioButton42_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton42.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[3, 5], 3);
            }
        }
        //------------------
        private void radioButton43_CheckedChanged(object sender, EventArgs e)
        {
            if (true == radioButton43.Checked)
            {
                // cell selection initialize.
                vCheckRadioState(m_radioButtonIndex[3, 6], 3);
            }
        }

    }
}
