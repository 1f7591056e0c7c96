/*
 * Signs exported text files and checks them later, and handles the form's closing prompt, the
 * serial port list refresh, grid combo editing and the per-tab settings packed into a 32-word
 * block. vAddMD5AndTimeStamp appends a timestamp, hashes the body, writes the hash over the file's
 * first bytes and sets the file's write time to the same instant. enuCheckFile later compares that
 * write time with the stamp and the hash with the body. Many change handlers set m_bAppCommited,
 * which Form1_FormClosing reads to decide whether to prompt. m_dgv and dataGridViewComboBox are
 * set when a combo cell starts editing and are read by the combo handlers.
 * tabControl1.SelectedIndex picks which entry of the per-tab arrays each method uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#region 追加
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;
using System.Media;
using System.IO;

using System.Security.Cryptography;

#endregion


namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stamps a file in three passes. It appends the title and time, hashes everything after
        /// the first line, then writes the quoted hex hash at the start. Finally it sets the file's
        /// write time to the stamped instant and marks the file read-only. Calling it again on a
        /// file it already stamped fails, because a read-only file cannot be opened with
        /// FileAccess.Write.
        /// </summary>
        private void vAddMD5AndTimeStamp(string strFilePath)
        {
            DateTime currentDT = DateTime.Now;
            // The \r and \n in the format string are copied as literal characters, so the stamp
            // text begins with a line break before the date.
            string strTimeStamp = currentDT.ToString("\r\nyyyy/MM/dd HH:mm:ss.fff");

            //テキストファイル末尾にタイムスタンプ追記
            using (FileStream writer = new FileStream(
                strFilePath,
                FileMode.Open,
                FileAccess.Write,
                FileShare.ReadWrite))
            {

                // FileMode.Open starts at offset 0, so the seek is what makes this write append
                // instead of overwriting the head of the file.
                writer.Seek(0, SeekOrigin.End);
                using (StreamWriter sw = new StreamWriter(writer, Encoding.GetEncoding("shift_jis"), 1024))
                {
                    // No line break follows the stamp, so the stamp is the file's last text;
                    // enuCheckFile relies on this when it reads the stamp back from the end.
                    sw.Write("\r\n" + m_TitleString + strTimeStamp);
                }
                writer.Close();
            }

            //先頭行以降からMD5を計算
            FileStream reader = new FileStream(
                strFilePath,
                FileMode.Open,
                FileAccess.Read,
                FileShare.ReadWrite);

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // The window starts as two zero bytes, so the first check in the loop never breaks.
            byte[] bTestData = new byte[2];

            // This skips the leading header bytes before hashing. It reads at most
            // m_strFileHeader.Length + 2 bytes and stops early when the two-byte window holds the
            // CR or LF that ends the header line. The hash then covers everything from that
            // position to the end of the file.
            for (int idx = 0; idx < m_strFileHeader.Length + 2; idx++)
            {
                // Trace: with a 3-byte first line followed by CR LF, the limit is 5. The loop
                // reads A, B, C, CR and LF, then ends by count with the position just after LF. A
                // first line shorter than the header stops through this break right after its line
                // end.
                if (('\r' == bTestData[0])
                    || ('\n' == bTestData[1]))
                    break;

                bTestData[0] = bTestData[1];
                bTestData[1] = (byte)reader.ReadByte();
            }

            // ComputeHash reads from the stream's current position to the end, so the skipped
            // header bytes are left out of the hash.
            byte[] bHash = md5.ComputeHash(reader);

            m_bHash = bHash;
            md5.Clear();
            reader.Close();


            StringBuilder sb = new StringBuilder();
            foreach (byte b in bHash)
            {
                // "x2" gives two lowercase hex digits per byte, so the 16-byte MD5 becomes 32
                // characters, the same form enuCheckFile builds for its comparison.
                sb.Append(b.ToString("x2"));
            }

            // The head text becomes a quote, 32 hex digits, CR LF and a quote: 36 characters in
            // all.
            sb.Append("\r\n\"");

            //先頭にMD5計算結果を書き込む
            using (FileStream insert = new FileStream(
                strFilePath,
                FileMode.Open,
                FileAccess.Write,
                FileShare.ReadWrite))
            {

                // This write replaces the bytes at offset 0 in place and shifts nothing. The hash
                // was taken before this write, so enuCheckFile only matches when these 36 bytes
                // fall inside the header bytes it skips.
                insert.Seek(0, SeekOrigin.Begin);
                using (StreamWriter swt = new StreamWriter(insert, Encoding.GetEncoding("shift_jis"), 1024))
                {
                    swt.Write("\"");
                    swt.Write(sb); //上段に追記
                }

                reader.Close();

                // The StreamWriter has already closed the file here, so this write time is the
                // last one recorded. It equals the appended stamp, which is what enuCheckFile
                // compares.
                System.IO.File.SetLastWriteTime(strFilePath, currentDT);
                System.IO.File.SetAttributes(strFilePath, FileAttributes.ReadOnly);
            }
        }

        /// <summary>
        /// Verifies a file stamped by vAddMD5AndTimeStamp. It compares the trailing stamp with the
        /// file's write time first, and only if they match compares the hash on the first line with
        /// a fresh MD5 of the body.
        /// </summary>
        private ENUM_FILE_CHECK_RESULT enuCheckFile(string strFilePath)
        {
            ENUM_FILE_CHECK_RESULT enuResult = ENUM_FILE_CHECK_RESULT.ENUM_FILE_CHECK_OK;

            // ファイルの更新日時を取得する
            DateTime dtLastWriteTime = System.IO.File.GetLastWriteTime(strFilePath);
            // The same format string also sets how far back from the end the stamp is read below,
            // so both sides of the comparison use one format.
            string strFileLastTimeStamp = dtLastWriteTime.ToString(m_strTimeStampFormatString);

            string[] strLine = new string[2];

            //先頭行から読み込み　設定項目
            FileStream reader = new FileStream(
            strFilePath,
            FileMode.Open,
            FileAccess.Read,
            FileShare.ReadWrite);
            // read using the reader like in a normal file  
            using (StreamReader sr = new StreamReader(reader, Encoding.GetEncoding("shift_jis")))
            {
                strLine[0] = sr.ReadLine();
            }
            // The first line is a quote followed by the hex hash, so removing quotes leaves only
            // the 32 hex digits.
            strLine[0] = strLine[0].Replace("\"", "");

            reader.Close();


            //末尾行から読み込み　タイムスタンプ取得　後ろからの絶対位置で読み込む

            FileStream reader2 = new FileStream(
            strFilePath,
            FileMode.Open,
            FileAccess.Read,
            FileShare.ReadWrite);

            // Seeks back by the format string's length, which assumes the rendered stamp has that
            // many bytes. This holds for fixed-width specifiers such as yyyy, MM or fff with ASCII
            // separators.
            reader2.Seek(-m_strTimeStampFormatString.Length, SeekOrigin.End);

            // read using the reader like in a normal file  
            using (StreamReader sr = new StreamReader(reader2, Encoding.GetEncoding("shift_jis")))
            {
                strLine[1] = sr.ReadLine();
            }
            reader2.Close();

            //先頭行以降からMD5計算
            FileStream reader3 = new FileStream(
                        strFilePath,
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.ReadWrite);

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Skips a fixed header length plus two bytes, which matches how far the writer's loop
            // moves when the first line is that length plus CR LF.
            byte[] bTestData = new byte[m_strFileHeader.Length + 2];

            reader3.Read(bTestData, 0, bTestData.Length);
            byte[] bHash = md5.ComputeHash(reader3);
            md5.Clear();
            reader3.Close();

            StringBuilder sb3 = new StringBuilder();
            foreach (byte b3 in bHash)
            {
                sb3.Append(b3.ToString("x2"));
            }

            {
                string strComHash = sb3.ToString();
                // A time mismatch is reported even when the hash would also differ. MD5_ERROR is
                // returned only when the stamps agree.
                if (strLine[1].CompareTo(strFileLastTimeStamp) != 0)
                    enuResult = ENUM_FILE_CHECK_RESULT.ENUM_FILE_TIME_STAMP_ERROR;
                else if (strLine[0].CompareTo(strComHash) != 0)
                    enuResult = ENUM_FILE_CHECK_RESULT.ENUM_FILE_MD5_ERROR;
            }

            return enuResult;
        }
        /// <summary>
        /// When settings have changed, asks whether to stop work and save before closing. No closes
        /// at once, Cancel keeps the form open, and Yes falls through to the save loop.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            string strMessage5 = ResourcesDat.Instance.GetResource("MESSAGE_5");
            //書き込みや比較をしていたら、処理を中断してから閉じるか?                
            if (m_bAppCommited)
            {
                DialogResult drs = MessageBox.Show(
                                            strMessage5,
                                            m_TitleString,
                                            MessageBoxButtons.YesNoCancel,
                                            MessageBoxIcon.Question);
                switch (drs)
                {
                    case DialogResult.No:
                        return;
                    case DialogResult.Cancel:
                        {
                            e.Cancel = true;
                        }
                        return;
                }

                // Yes retries button2_ClickCallback(false) until it returns true. Any other answer
                // to the repeated prompt leaves the loop, and the close then goes ahead.
                do
                {
                    //書き込みや比較を停止する　全子機編集データを読み込む(無理矢理に)
                    if (button2_ClickCallback(false))
                    {
                        return;
                    }

                    drs = MessageBox.Show(
                                            strMessage5,
                                            m_TitleString,
                                            MessageBoxButtons.YesNoCancel,
                                            MessageBoxIcon.Question);
                } while (DialogResult.Yes == drs);
            }
        }

        /// <summary>
        /// Element-wise equality of two string arrays. A null on either side gives false, two empty
        /// arrays give true, and the loop stops at the first element whose CompareTo is nonzero.
        /// </summary>
        private bool bCompareStringArray(string[] strA, string[] strB)
        {
            bool bReuslt = true;
            if ((strA == null) || (strB == null))
            {

                bReuslt = false;
            }

            if (bReuslt)
            {
                if (strA.Length != strB.Length)
                {
                    bReuslt = false;
                }
            }


            if (bReuslt)
            {
                for (int idx = 0; idx < strA.Length && bReuslt; idx++)
                {
                    if (strA[idx].CompareTo(strB[idx]) != 0)
                    {
                        bReuslt = false;
                    }
                }
            }

            return bReuslt;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Refills every port combo box with the sorted serial port names and restores the
        /// previously chosen port. With auto-select on, it picks the first port whose name appears
        /// in a device name.
        /// </summary>
        private void OnTick_FormsTimer(Object sender, EventArgs e)
        {
            string[] strCOM = null;
            int iPortTemp = m_ComboBoxPort[0].SelectedIndex;
            // Only box 0's text is saved, so every box is reselected to the port that box 0
            // showed.
            string tmp = m_ComboBoxPort[0].Text;
            try
            {
                strCOM = System.IO.Ports.SerialPort.GetPortNames();
                Array.Sort(strCOM);

                List<string> strDevs = UtilFunction.GetDeviceNames();
                //更新　コンボボックス
                //変更なければ選択位置維持

                for (int iPort = 0; iPort < m_ComboBoxPort.Length; iPort++)
                {
                    // Clearing the items also drops the selection, which is why the loop below
                    // looks up the saved name again.
                    m_ComboBoxPort[iPort].Items.Clear();
                    if (strCOM != null)
                    {
                        m_ComboBoxPort[iPort].Items.AddRange(strCOM);

                        for (int idx = 0; idx < m_ComboBoxPort[iPort].Items.Count; idx++)
                        {
                            if (tmp == m_ComboBoxPort[iPort].Items[idx].ToString())
                            {
                                m_ComboBoxPort[iPort].SelectedIndex = idx;
                            }
                        }
                    }

                    {
                        if (checkBoxAutoSelect.Checked)
                        {
                            foreach (string strDev in strDevs)
                            {
                                for (int iCOMList = 0; iCOMList < m_ComboBoxPort[iPort].Items.Count; iCOMList++)
                                {
                                    // IndexOf must be greater than 0, so the port name has to
                                    // appear after the start of the device text. For example, a
                                    // device named "USB Serial (COM3)" selects COM3.
                                    if (0 < strDev.IndexOf(m_ComboBoxPort[iPort].Items[iCOMList].ToString()))
                                    {
                                        m_ComboBoxPort[iPort].SelectedIndex = iCOMList;
                                        // This return leaves the whole method, so boxes after this
                                        // one are not cleared or refilled on this tick.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }



            catch
            {
            }
        }

        /// <summary>
        /// Reading Value makes the control parse and clamp typed text; writing it back to Text
        /// makes the box show that committed number again, for example after the text was cleared.
        /// The other numericUpDown Leave handlers do the same for their controls.
        /// </summary>
        private void numericUpDown2_Leave(object sender, EventArgs e)
        {
            numericUpDown2.Text = numericUpDown2.Value.ToString();
        }

        private void numericUpDown1_Leave(object sender, EventArgs e)
        {
            numericUpDown1.Text = numericUpDown1.Value.ToString();
        }
        private void numericUpDown3_Leave(object sender, EventArgs e)
        {
            numericUpDown3.Text = numericUpDown3.Value.ToString();
        }
        private void numericUpDown4_Leave(object sender, EventArgs e)
        {
            numericUpDown4.Text = numericUpDown4.Value.ToString();
        }
        private void numericUpDown5_Leave(object sender, EventArgs e)
        {
            numericUpDown5.Text = numericUpDown5.Value.ToString();
        }
        private void numericUpDown6_Leave(object sender, EventArgs e)
        {
            numericUpDown6.Text = numericUpDown6.Value.ToString();
        }

        private void comboBoxSystemType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            vSystemTypeChanged(0);
        }

        private void comboBoxSystemType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            vSystemTypeChanged(1);
        }

        private void comboBoxSystemType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            vSystemTypeChanged(2);
        }

        private void comboBoxSystemType4_SelectedIndexChanged(object sender, EventArgs e)
        {
            vSystemTypeChanged(3);
        }

        private void comboBoxSystemType5_SelectedIndexChanged(object sender, EventArgs e)
        {
            vSystemTypeChanged(4);
        }

        /// <summary>
        /// Applies a new system type on tab idx. It marks settings changed, hides the offset
        /// controls, forces the sensor-type protocol and timeout, and sets which mode and relay
        /// choices stay usable. It then rebuilds the relay combo cells of columns 1 to 63.
        /// </summary>
        private void vSystemTypeChanged(int idx)
        {
            m_bAppCommited = true;

            m_labelChildTemparatureOffset[idx].Visible = false;
            m_numericUpDownTemparatureOffset[idx].Visible = false;
            m_labelChildHumidityOffset[idx].Visible = false;
            m_numericUpDownHumidityOffset[idx].Visible = false;

            m_labelRouterTemparatureOffset[idx].Visible = false;
            m_numericUpDownRouterTemparatureOffset[idx].Visible = false;
            m_labelRouterHumidityOffset[idx].Visible = false;
            m_numericUpDownRouterHumidityOffset[idx].Visible = false;

            if (m_strSensorType == m_comboBoxSystemType[idx].Text)
            {
                m_strProtocol[idx] = "0";

                int iEthernetTimeOut = 0;
                // Enforces a floor of 300: "120" becomes "300", "500" stays, and text that is not
                // a number also becomes "300".
                if (Int32.TryParse(m_strEthernetTimeOut[idx], out iEthernetTimeOut))
                {
                    if (iEthernetTimeOut < 300)
                    {
                        m_strEthernetTimeOut[idx] = "300";
                    }
                }
                else
                {
                    m_strEthernetTimeOut[idx] = "300";
                }
            }

            try
            {
                bool bResult = m_strSensorType == m_comboBoxSystemType[idx].Text
                    || m_strSensorType2 == m_comboBoxSystemType[idx].Text;

                // The row index may not exist in the grid; the empty catch lets the rest of the
                // method run anyway.
                m_DataGridView[idx].Rows[m_iRowChildType].Visible = bResult;
            }
            catch
            {
            }

            if (m_strSensorType == m_comboBoxSystemType[idx].Text
                || m_strSensorType2 == m_comboBoxSystemType[idx].Text)
            {
                m_ComboBoxMode[idx].Text = "メッシュ";
                m_ComboBoxMode[idx].Enabled = false;
                m_strProtocol[idx] = "0";
                // Column 0 is left alone. Each new cell replaces the old one, so any earlier relay
                // choice in columns 1 to 63 returns to the normal station.
                for (int idx1 = 1; idx1 < 64; idx1++)
                {
                    DataGridViewComboBoxCell dgvcb = new DataGridViewComboBoxCell();
                    dgvcb.Items.AddRange(ResourcesDat.Instance.GetResource("NORMAL_STATION")
                                       , ResourcesDat.Instance.GetResource("RESERVED_STATION"));

                    m_DataGridView[idx][idx1, m_iRowRelayDirect] = dgvcb;

                    m_DataGridView[idx][idx1, m_iRowRelayDirect].Value
                        = ResourcesDat.Instance.GetResource("NORMAL_STATION");
                }
                // Returning here skips the three-choice rebuild below, so sensor types never offer
                // the relay station option.
                return;
            }
            else
            {
                m_ComboBoxMode[idx].Enabled = true;
                // Max relay is editable only while the mode text equals the mesh resource string.
                if (ResourcesDat.Instance.GetResource("MESH_STRING") == m_ComboBoxMode[idx].Text)
                {
                    m_ComboBoxMaxRelay[idx].Enabled = true;
                }
                else
                {
                    m_ComboBoxMaxRelay[idx].Enabled = false;
                }
            }


            try
            {
                for (int idx1 = 1; idx1 < 64; idx1++)
                {
                    DataGridViewComboBoxCell dgvcb = new DataGridViewComboBoxCell();
                    dgvcb.Items.AddRange(ResourcesDat.Instance.GetResource("NORMAL_STATION")
                                            , ResourcesDat.Instance.GetResource("RELAY_STATION")
                                            , ResourcesDat.Instance.GetResource("RESERVED_STATION"));

                    m_DataGridView[idx][idx1, m_iRowRelayDirect] = dgvcb;

                    m_DataGridView[idx][idx1, m_iRowRelayDirect].Value
                                            = ResourcesDat.Instance.GetResource("NORMAL_STATION");
                }
            }
            catch { }



        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }




        /// <summary>
        /// Copies the chosen relay item into the current column of the selected tab's grid, then
        /// recalculates its relay count and word count rows. It assumes m_dgv is the grid of the
        /// selected tab, since the column comes from m_dgv while the grid comes from the tab index.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged2(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl dgv_c = (DataGridViewComboBoxEditingControl)sender;
            Console.WriteLine(dgv_c.SelectedItem);
            m_DataGridView[tabControl1.SelectedIndex][m_dgv.CurrentCell.ColumnIndex, m_iRowRelayDirect].Value = dgv_c.SelectedItem.ToString();
            m_DataGridView[tabControl1.SelectedIndex][m_dgv.CurrentCell.ColumnIndex, m_iRowRelayNum].Value
                = iNumOfBitEX(tabControl1.SelectedIndex, m_dgv.CurrentCell.ColumnIndex).ToString();
            m_DataGridView[tabControl1.SelectedIndex][m_dgv.CurrentCell.ColumnIndex, m_iRowWordNumber].Value
                = iNumOfWordEX(tabControl1.SelectedIndex, m_dgv.CurrentCell.ColumnIndex).ToString();
        }

        /// <summary>
        /// Keeps the make ID in step with the station type. Choosing reserved writes the fixed
        /// all-F value, and choosing anything else clears the cell only if it still holds that
        /// value, so an ID the user typed is kept.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl dgv_c = (DataGridViewComboBoxEditingControl)sender;

            string strTypeSelected = dgv_c.SelectedItem.ToString();
            int idx = tabControl1.SelectedIndex;
            int iColumn = m_dgv.CurrentCell.ColumnIndex;
            if (strTypeSelected == ResourcesDat.Instance.GetResource("RESERVED_STATION"))
            {
                m_DataGridView[idx][iColumn, m_iRowMakeID].Value = "FFFFFFFFFFFFFFFF";
            }
            else
            {
                if ("FFFFFFFFFFFFFFFF".Equals(m_DataGridView[idx][iColumn, m_iRowMakeID].Value))
                {
                    m_DataGridView[idx][iColumn, m_iRowMakeID].Value = "";
                }
            }
        }

        private void dataGridViewComboBox_SelectedIndexChanged22(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl dgv_c = (DataGridViewComboBoxEditingControl)sender;
        }

        private void vSetDatagrid(string strType, int idx, int iColumn)
        {
        }

        /// <summary>
        /// Sets which rows of one column are editable for type strType. Each row's read-only state
        /// is (strType != m_strR4ML) XOR (not its flag). Rows flagged true are editable only for
        /// m_strR4ML; the two offset rows, flagged false, are editable only for other types. For
        /// example, an offset row with strType equal to m_strR4ML gives false XOR true, which is
        /// read-only.
        /// </summary>
        private void vSetSensorTypeEnable(int idx, int iColumn, string strType)
        {
            int[] iDataGridRows = {  
                  m_iRowOutputErec
                ,  m_iRowErrorData
                ,  m_iRowErrorOutput
                ,  m_iRowErrorTimeout
                ,  m_iRowTempOffset
                ,  m_iRowHumidOffset
                ,  m_iRowIODelay
                , 5
            };

            // Must hold one flag per entry of iDataGridRows, matched by position; there are eight
            // of each.
            bool[] bDgvReadOnly =  {
                  true
                , true
                , true
                , true
                , false
                , false
                , true
                , true
            };

            for (int idx3 = 0; idx3 < iDataGridRows.Length; idx3++)
            {
                int iRow = iDataGridRows[idx3];

                m_DataGridView[idx][iColumn, iRow].ReadOnly = m_strR4ML != strType;
                m_DataGridView[idx][iColumn, iRow].ReadOnly ^= !bDgvReadOnly[idx3];

                if (m_DataGridView[idx][iColumn, iRow].ReadOnly)
                {
                    // The selection color matches the back color, so selecting a cell does not
                    // hide its read-only gray or editable white.
                    m_DataGridView[idx][iColumn, iRow].Style.BackColor = Color.LightGray;
                    m_DataGridView[idx][iColumn, iRow].Style.SelectionBackColor = Color.LightGray;
                }
                else
                {
                    m_DataGridView[idx][iColumn, iRow].Style.BackColor = Color.White;
                    m_DataGridView[idx][iColumn, iRow].Style.SelectionBackColor = Color.White;
                }
            }

            // Depends on the tab's system type, not on strType, and gives this column the same
            // two-choice relay cell that vSystemTypeChanged builds.
            if (m_strSensorType == m_comboBoxSystemType[idx].Text
                || m_strSensorType2 == m_comboBoxSystemType[idx].Text)
            {
                DataGridViewComboBoxCell dgvcb = new DataGridViewComboBoxCell();
                dgvcb.Items.AddRange(ResourcesDat.Instance.GetResource("NORMAL_STATION")
                                    , ResourcesDat.Instance.GetResource("RESERVED_STATION"));
                m_DataGridView[idx][iColumn, m_iRowRelayDirect] = dgvcb;
                m_DataGridView[idx][iColumn, m_iRowRelayDirect].Value
                                                     = ResourcesDat.Instance.GetResource("NORMAL_STATION");
            }

        }

        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }

        private void dataGridView3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }

        private void dataGridView4_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }

        private void dataGridView5_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            m_dataGridView_EditingControlShowing(sender, e);
        }
        private void m_dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                // The grid reuses its editing control, so the handler is taken off before a row
                // below hooks it again.
                ((DataGridViewComboBoxEditingControl)e.Control).SelectedIndexChanged -= new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                DataGridView source = sender as DataGridView;
                // Both the child type row and the relay row hook the same handler, which writes the
                // make ID for reserved stations.
                switch (source.CurrentCell.RowIndex)
                {
                    // Case labels need m_iRowChildType and m_iRowRelayDirect to be distinct
                    // constants. m_dgv records which grid is editing, so the handler can read its
                    // current cell.
                    case m_iRowChildType:
                        {
                            m_dgv = source;
                            dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                            dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                            Console.WriteLine("dataGridView1_EditingControlShowing");
                        }
                        break;
                    case m_iRowRelayDirect:
                        {
                            m_dgv = source;
                            dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                            dataGridViewComboBox.SelectedIndexChanged += new EventHandler(dataGridViewComboBox_SelectedIndexChanged);
                        }
                        break;
                }
            }
        }

        private void labelChildTemparatureOffset1_Click(object sender, EventArgs e)
        {

        }

        private void labelChildHumidityOffset1_Click(object sender, EventArgs e)
        {

        }

        private void numericUpDownTemparatureOffset1_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDownHumidityOffset1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This and the handlers below only set m_bAppCommited, which Form1_FormClosing reads to
        /// decide whether to ask about saving.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void numericUpDownRetryCount1_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void numericUpDownConnectCount1_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox12_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox20_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }
        /// <summary>
        /// This handler runs on a visibility change, so showing or hiding the control also marks
        /// the settings as changed.
        /// </summary>
        private void numericUpDownRetryCount2_VisibleChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void numericUpDownConnectCount2_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox18_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox29_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void numericUpDownRetryCount3_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void numericUpDownConnectCount3_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox27_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox21_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox38_SelectedIndexChanged(object sender, EventArgs e)
        {

            m_bAppCommited = true;
        }

        private void numericUpDownRetryCount4_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void numericUpDownConnectCount4_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox36_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox30_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox47_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void numericUpDownRetryCount5_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void numericUpDownConnectCount5_ValueChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox45_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        private void comboBox39_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bAppCommited = true;
        }

        /// <summary>
        /// If attached to the grid's DataError event, this empty handler keeps the grid's default
        /// error dialog from showing, and the error is ignored.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridView3_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridView4_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dataGridView5_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Reports whether another column from 1 up to the frequency group count, inclusive, holds
        /// the same trimmed make ID as column iChild. For example, "A1" in column 1 and " A1 " in
        /// column 2 gives true. Empty IDs in other columns are never counted as duplicates.
        /// </summary>
        private bool bCheckMultiplMakeID(int iChild)
        {
            bool bReturn = false;
            string strID = m_DataGridView[tabControl1.SelectedIndex][iChild, m_iRowMakeID].Value.ToString();
            strID = strID.Trim();
            for (int idx3 = 1; idx3 <= m_NumericUpDownFreqGroup[tabControl1.SelectedIndex].Value && !bReturn; idx3++)
            {
                if ((idx3 != iChild) && (null != m_DataGridView[tabControl1.SelectedIndex][idx3, m_iRowMakeID].Value))
                {
                    string tmp = m_DataGridView[tabControl1.SelectedIndex][idx3, m_iRowMakeID].Value.ToString();
                    tmp = tmp.Trim();
                    if (("" != tmp) && (strID == tmp))
                    {
                        bReturn = true;
                    }
                }
            }

            return bReturn;
        }

        private void DeviceLayout_FormClosed(object sender, EventArgs e)
        {

        }

        private void changeDataGridview(object sender, DataGridViewCellEventArgs e)
        {

            int rowindex = e.ColumnIndex;
        }

        /// <summary>
        /// Builds a button cell whose selection color equals its back color, so the button keeps
        /// its color when selected.
        /// </summary>
        private DataGridViewButtonCell btnGetSpecialColor(String strText, Color clrConf)
        {
            DataGridViewButtonCell dgvButton = new DataGridViewButtonCell();
            dgvButton.Value = strText;
            dgvButton.Style.BackColor = clrConf;
            dgvButton.Style.SelectionBackColor = dgvButton.Style.BackColor;
            return dgvButton;
        }
        /// <summary>
        /// Returns the cell's value as text, or an empty string when the cell or its value is null.
        /// </summary>
        private string getObjectValue(DataGridViewCell obj)
        {
            try
            {
                return obj.Value.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Parses decimal text to a ushort, falling back to 0 when TryParse fails. "12" gives 12,
        /// while "-1", "70000" and "" all give 0.
        /// </summary>
        private ushort us_string2ushort(string strValue)
        {
            ushort usValue = 0;
            ushort.TryParse(strValue, out usValue);
            return usValue;
        }
        /// <summary>
        /// Packs the selected tab's settings and column iChild of its grid into 32 words, addressed
        /// by fixed index. Words not set below, such as 6 to 9 and 13, stay 0.
        /// </summary>
        private ushort[] usGetUtilityP100(int iChild)
        {
            ushort[] usTemp = new ushort[32];

            int iPortIndex = tabControl1.SelectedIndex;

            for (int i = 0; i < usTemp.Length; i++)
            {
                usTemp[i] = 0;
            }

            usTemp[0] = us_string2ushort(m_DataGridView[iPortIndex][iChild, 9].Value.ToString());
            usTemp[1] = us_string2ushort(m_DataGridView[iPortIndex][iChild, m_iRowWordNumber].Value.ToString());//設定ワード数 
            usTemp[4] = us_string2ushort(m_ComboBoxGroupNumber[iPortIndex].Text);//グループ番号 

            // Words 10 to 12 all take column 0's selection plus one. Index 2 gives 3, and no
            // selection (-1) gives 0.
            usTemp[10] = (ushort)(m_ComboBoxUsedFreq[iPortIndex, 0].SelectedIndex + 1);
            usTemp[11] = (ushort)(m_ComboBoxUsedFreq[iPortIndex, 0].SelectedIndex + 1);
            usTemp[12] = (ushort)(m_ComboBoxUsedFreq[iPortIndex, 0].SelectedIndex + 1);

            // Power text maps to 0 through 4; any other text leaves word 14 at 0.
            switch (m_DataGridView[iPortIndex][iChild, m_iRowOutputErec].Value.ToString())
            {
                case "0.6mW(-2dBm)":
                    usTemp[14] = 0;
                    break;
                case "1.6mW(2dBm)":
                    usTemp[14] = 1;
                    break;
                case "2.5mW(4dBm)":
                    usTemp[14] = 2;
                    break;
                case "4.0mW(6dBm)":
                    usTemp[14] = 3;
                    break;
                case "6.3mW(8dBm)":
                    usTemp[14] = 4;
                    break;
            }


            usTemp[15] = us_string2ushort(m_ComboBoxMaxRelay[iPortIndex].Text);
            // Error-data text maps to 0 through 3 by resource string; text matching none leaves
            // word 16 at 0.
            if (m_DataGridView[iPortIndex][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"))
            {
                usTemp[16] = 0;
            }
            else if (m_DataGridView[iPortIndex][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"))
            {
                usTemp[16] = 1;
            }
            else if (m_DataGridView[iPortIndex][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"))
            {
                usTemp[16] = 2;
            }
            else if (m_DataGridView[iPortIndex][iChild, m_iRowErrorData].Value.ToString() == ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"))
            {
                usTemp[16] = 3;
            }

            double dPurselength = 0;
            if (System.Double.TryParse(m_DataGridView[iPortIndex][iChild, m_iRowErrorTimeout].Value.ToString(), out dPurselength))
            {
                // Scaled by ten, so "1.5" becomes 15. Text that does not parse leaves word 17 at
                // 0.
                usTemp[17] = (ushort)(dPurselength * 10);//10msec
            }

            ushort[] selfIPs = new ushort[4];
            bool bResultIPvalue = true;
            for (int idx = 0; (idx < selfIPs.Length) && bResultIPvalue; idx++)
            {
                if (ushort.TryParse(m_strSelfIPAddress[iPortIndex, idx], out selfIPs[idx]))
                {
                    if (255 < selfIPs[idx])
                    {
                        bResultIPvalue = false;
                    }
                }
                else
                {
                    bResultIPvalue = false;
                }
            }

            // Words 21 to 24 are filled only if all four parts parse and are at most 255;
            // otherwise all four stay 0.
            if (bResultIPvalue)
            {

                usTemp[21] = selfIPs[0];
                usTemp[22] = selfIPs[1];
                usTemp[23] = selfIPs[2];
                usTemp[24] = selfIPs[3];

            }

            // The port text is read as hexadecimal, so "1F90" gives 8080. Convert.ToUInt16 throws
            // on text that is not hex, and this call is outside any try.
            ushort usPortnumber = Convert.ToUInt16(m_strSelfPortNumber[iPortIndex], 16);
            usTemp[30] = usPortnumber;

            ushort[] subnetmasks = new ushort[4];
            bool bResultSSN = true;
            for (int idx = 0; (idx < selfIPs.Length) && bResultSSN; idx++)
            {
                if (ushort.TryParse(m_strSubnetMask[iPortIndex, idx], out subnetmasks[idx]))
                {
                    if (255 < subnetmasks[idx]) { bResultSSN = false; }
                    switch (idx)
                    {
                        case 0:
                            if (128 <= subnetmasks[idx]) { }
                            else { bResultSSN = false; }
                            break;
                        case 3:
                            if (subnetmasks[idx] <= 254) { }
                            else { bResultSSN = false; }
                            break;
                    }
                }
                else { bResultSSN = false; }
            }

            if (bResultSSN)
            {
                usTemp[25] = subnetmasks[0];
                usTemp[26] = subnetmasks[1];
                usTemp[27] = subnetmasks[2];
                usTemp[28] = subnetmasks[3];
            }

            try
            {
                // Splits row 5's text into two four-digit numbers, so "12345678" gives 1234 and
                // 5678. Text of 4 to 7 characters sets only word 2 before Substring throws into
                // the empty catch.
                usTemp[2] = us_string2ushort(m_DataGridView[iPortIndex][iChild, 5].Value.ToString().Substring(0, 4));
                usTemp[3] = us_string2ushort(m_DataGridView[iPortIndex][iChild, 5].Value.ToString().Substring(4, 4));
            }
            catch
            { }


            try
            {
                // The make ID is parsed as decimal, so the reserved all-F value does not parse and
                // gives 0.
                usTemp[5] = us_string2ushort(m_DataGridView[iPortIndex][iChild, m_iRowMakeID].Value.ToString());
            }
            catch
            { }

            usTemp[18] = m_usP121_Ad[iPortIndex, 0];
            usTemp[19] = m_usP121_Ad[iPortIndex, 1];
            usTemp[20] = m_usP121_Ad[iPortIndex, 2];
            usTemp[29] = m_usP199[iPortIndex, 0];
            usTemp[31] = m_usP198[iPortIndex];

            return usTemp;

        }
    }
}
