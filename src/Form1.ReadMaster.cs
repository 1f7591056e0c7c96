/*
 * Handles in-place editing of tab captions, lays out a per-tab data grid when its child count
 * changes, refreshes the serial port list, and reads a station's settings from a device over
 * serialPort1. Double-clicking the tab control lays textBox1 over the selected tab header; Return,
 * leaving the box or clicking the tab control commits the text, and Escape discards it.
 * vChildNumber_ChangedEx shows one grid column per child, refreshes the bit and word totals, and
 * places radio buttons over the visible columns. vbutton3_Click picks the selected station, asks
 * the user to confirm, then calls vReadCommandParent or vReadCommandChild and refreshes the
 * totals. Any exception during the read closes the port and shows an error message.
 */
namespace SWL31_UT
{
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

public partial class Form1 : Form
{
    private void tabControl1_DoubleClick(object sender, EventArgs e)
    {
        // The box is sized to one tab header, which assumes every header has the fixed ItemSize
        // width.
        textBox1.Width = tabControl1.ItemSize.Width;
        // The box's x is the selected index times the header width plus the tab control's x; for
        // example, index 2 with 150-pixel headers at x 10 gives 310, and y is left unchanged.
        Point location = new Point(tabControl1.SelectedIndex * tabControl1.ItemSize.Width + tabControl1.Location.X, textBox1.Location.Y);
        textBox1.Location = location;
        textBox1.Text = tabControl1.SelectedTab.Text;
        textBox1.Visible = true;
        textBox1.Select();
        textBox1.SelectAll();
    }

    private void textBox1_KeyDown_1(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Return:
                // Straight double quotes become the typographic quote before the caption is
                // stored, and the header size is reset to 150 by 20 afterwards.
                tabControl1.SelectedTab.Text = textBox1.Text.Replace("\"", "“");
                textBox1.Visible = false;
                tabControl1.ItemSize = new Size(150, 20);
                break;
            case Keys.Escape:
                // Escape reloads the box from the current caption, so the tab text stays as it
                // was.
                textBox1.Text = tabControl1.SelectedTab.Text;
                textBox1.Visible = false;
                break;
        }
    }

    private void textBox1_Leave(object sender, EventArgs e)
    {
        // Leaving the box commits exactly as Return does, so clicking elsewhere keeps the edit.
        tabControl1.SelectedTab.Text = textBox1.Text.Replace("\"", "“");
        textBox1.Visible = false;
        tabControl1.ItemSize = new Size(150, 20);
    }

    private void numericUpDown1_ValueChanged(object sender, EventArgs e)
    {
        vChildNumber_ChangedEx(0);
    }

    /// <summary>
    /// Marks the application state as changed and rebuilds grid iIndex from its child count: column
    /// 0 holds the totals and columns 1 to childCount hold one child each, with bit counts in row 9
    /// and word counts in row m_iRowWordNumber.
    /// </summary>
    private void vChildNumber_ChangedEx(int iIndex)
    {
        m_bAppCommited = true;
        DataGridView grid = m_DataGridView[iIndex];
        // Makes column 1 the first scrolling column before columns are shown or hidden, so the
        // later offset and radio placement start from a known position.
        grid.FirstDisplayedScrollingColumnIndex = 1;

        int childCount = (int)m_NumericUpDownFreqGroup[iIndex].Value;
        for (int column = 1; column <= childCount; column++)
        {
            grid.Columns[column].Visible = true;
            grid[column, 9].Value = iNumOfBitEX(iIndex, column).ToString();
            grid[column, m_iRowWordNumber].Value = iNumOfWordEX(iIndex, column).ToString();
        }
        grid[0, 9].Value = strNumOfTotalBit(iIndex);
        grid[0, m_iRowWordNumber].Value = strNumOfTotalWord(iIndex);

        // Hides every column after the last child. With childCount 5, columns 6 up to
        // m_iMaxChildNumber - 1 are hidden.
        for (int column = childCount + 1; column < m_iMaxChildNumber; column++)
        {
            grid.Columns[column].Visible = false;
        }

        // The page spinner and button7 are enabled only while the grid's first child control is
        // visible.
        // Mono shows or hides the grid's scroll bars when it paints the grid, so it paints first.
        grid.Refresh();
        bool scrollVisible = grid.Controls[0].Visible;
        numericUpDown2.Enabled = scrollVisible;
        button7.Enabled = scrollVisible;

        // The offset is the left edge of the first scrolling column: the grid's x plus the row
        // header width plus the widths of all earlier columns. For example, x 10, header 40 and a
        // column 0 width of 80 with firstColumn 1 give 130.
        int firstColumn = grid.FirstDisplayedScrollingColumnIndex;
        int offset = grid.Location.X + grid.RowHeadersWidth;
        int scroll = grid.HorizontalScrollingOffset;
        for (int column = 0; column < firstColumn; column++)
        {
            offset += grid.Columns[column].Width;
        }

        // Hides radio slots 2 to 11 before any are placed again; slots that hold no button are
        // skipped.
        for (int radio = 2; radio < 12; radio++)
        {
            if (m_radioButtonArray[iIndex, radio] != null)
            {
                m_radioButtonArray[iIndex, radio].Visible = false;
            }
        }

        // Places up to eight radio buttons (slots 1 to 8) over consecutive columns starting at
        // firstColumn and records each button's column in m_radioButtonIndex. The loop stops early
        // once firstColumn is no longer below DisplayedColumnCount(false).
        for (int radio = 1; radio < 9 && firstColumn < grid.DisplayedColumnCount(false); radio++)
        {
            m_radioButtonIndex[iIndex, radio] = firstColumn;
            vSetRadioLocation(grid, m_radioButtonArray[iIndex, radio], offset, scroll, 0, firstColumn);
            offset += grid.Columns[firstColumn++].Width;
        }

        // Caps the page spinner at the child count, which matches the highest child column index.
        numericUpDown2.Maximum = childCount;
        // Checks the radio button in slot 0 after the layout is rebuilt.
        m_radioButtonArray[iIndex, 0].Checked = true;
    }

    private void comboBox1_TextChanged(object sender, EventArgs e)
    {
    }

    private void comboBox9_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Rebuilds the port list from SerialPort.GetPortNames for combo box 0 only. The previously
    /// typed port is selected again when it is still among the names.
    /// </summary>
    private void m_ComboBoxPortClicked()
    {
        string[] portNames = SerialPort.GetPortNames();
        for (int tab = 0; tab < 1; tab++)
        {
            string current = m_ComboBoxPort[tab].Text;
            m_ComboBoxPort[tab].Items.Clear();
            for (int i = 0; i < portNames.Length; i++)
            {
                m_ComboBoxPort[tab].Items.Add(portNames[i]);
                if (current.CompareTo(portNames[i]) == 0)
                {
                    m_ComboBoxPort[tab].Text = portNames[i];
                }
            }
        }
    }

    private void dataGridView1_Click(object sender, EventArgs e)
    {
    }

    private void numericUpDown2_ValueChanged(object sender, EventArgs e)
    {
        try
        {
            // Scrolls the selected tab's grid to the spinner's column. Any exception from that
            // assignment is swallowed, and the grid stays where it was.
            m_DataGridView[tabControl1.SelectedIndex].FirstDisplayedScrollingColumnIndex = (int)numericUpDown2.Value;
        }
        catch
        {
        }
    }

    private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
    {
        // Forwards the new scroll position for grid 0.
        dataGridView_ScrollEx(0, e.NewValue);
    }

    private void tabControl1_Click(object sender, EventArgs e)
    {
        // Clicking the tab control while the caption box has focus commits the edit, as Return
        // does.
        if (textBox1.Focused)
        {
            tabControl1.SelectedTab.Text = textBox1.Text.Replace("\"", "“");
            textBox1.Visible = false;
            tabControl1.ItemSize = new Size(150, 20);
        }
    }

    private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
    {
    }

    private void comboBox11_SelectedValueChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Choosing "User" presets used-frequency combo 0 to index 0 and combo 1 to index 6, then
    /// enables all three combos. Any other group disables them and keeps their current selections.
    /// </summary>
    private void vSetFrequencyGroup(int iIndex)
    {
        bool isUser = 0 == m_ComboBoxFreqGroup[iIndex].SelectedItem.ToString().CompareTo("User");
        if (isUser)
        {
            m_ComboBoxUsedFreq[iIndex, 0].SelectedIndex = 0;
            m_ComboBoxUsedFreq[iIndex, 1].SelectedIndex = 6;
        }
        m_ComboBoxUsedFreq[iIndex, 0].Enabled = isUser;
        m_ComboBoxUsedFreq[iIndex, 1].Enabled = isUser;
        m_ComboBoxUsedFreq[iIndex, 2].Enabled = isUser;
    }

    private void comboBox8_SelectedValueChanged(object sender, EventArgs e)
    {
        m_ComboBoxMode_SelectedValueChanged(0);
    }

    private void m_ComboBoxMode_SelectedValueChanged(int iIndex)
    {
        m_bAppCommited = true;
        // The max relay combo is enabled only while the mode text equals the MESH_STRING resource.
        // Row 16 is shown only for TREE_STRING, and an exception from that row access is ignored.
        m_ComboBoxMaxRelay[iIndex].Enabled = 0 == m_ComboBoxMode[iIndex].Text.CompareTo(ResourcesDat.Instance.GetResource("MESH_STRING"));
        try
        {
            m_DataGridView[iIndex].Rows[16].Visible = 0 == m_ComboBoxMode[iIndex].Text.CompareTo(ResourcesDat.Instance.GetResource("TREE_STRING"));
        }
        catch
        {
        }
    }

    private void vbutton3_Click()
    {
        int tab = tabControl1.SelectedIndex;
        string message = ResourcesDat.Instance.GetResource("MESSAGE_25");
        int station = 0;
        // Each selected device replaces the SLAVE_STATION_N placeholder in the message with the
        // master or slave name. station ends as the last selected index, or stays 0 (the master)
        // when none is selected.
        for (int i = 0; i < m_iMaxChildNumber; i++)
        {
            if (m_bSelectedDevice[tab, i])
            {
                station = i;
                if (i == 0)
                {
                    message = message.Replace(ResourcesDat.Instance.GetResource("SLAVE_STATION_N"), ResourcesDat.Instance.GetResource("MASTER_STATION"));
                }
                else
                {
                    message = message.Replace(ResourcesDat.Instance.GetResource("SLAVE_STATION_N"), ResourcesDat.Instance.GetResource("SLAVE_STATION") + i.ToString());
                }
            }
        }

        // An empty port name stops the read with a warning, before any confirmation is asked.
        if ("" == m_ComboBoxPort[tab].Text)
        {
            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_105"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        if (DialogResult.OK != MessageBox.Show(message, m_DialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
        {
            return;
        }

        try
        {
            bool multipleId = false;
            if (station == 0)
            {
                // Reading the master refreshes only the column 0 totals.
                vReadCommandParent(tab, station);
                m_DataGridView[tab][0, 9].Value = strNumOfTotalBit(tab);
                m_DataGridView[tab][0, m_iRowWordNumber].Value = strNumOfTotalWord(tab);
            }
            else
            {
                // Reading a child updates its own counts, the totals, and its type row set from
                // m_strR4ML. It then checks for duplicate IDs so that MESSAGE_92 is shown instead
                // of the success message.
                vReadCommandChild(tab, station);
                m_DataGridView[tab][station, 9].Value = iNumOfBitEX(tab, station).ToString();
                m_DataGridView[tab][station, m_iRowWordNumber].Value = iNumOfWordEX(tab, station).ToString();
                m_DataGridView[tab][0, 9].Value = strNumOfTotalBit(tab);
                m_DataGridView[tab][0, m_iRowWordNumber].Value = strNumOfTotalWord(tab);
                m_DataGridView[tab][station, m_iRowChildType].Value = m_strR4ML;
                vSetSensorTypeEnable(tab, station, m_strR4ML);
                multipleId = bCheckMultiplMakeID(station);
            }

            if (multipleId)
            {
                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_92"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_12"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        catch (Exception)
        {
            // The reads throw while serialPort1 is still open, so the port is closed here before
            // the error is shown.
            serialPort1.Close();
            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_39"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    private void button3_Click(object sender, EventArgs e)
    {
        vbutton3_Click();
    }

    /// <summary>
    /// Reads the master's settings into tab iTab by sending four commands in a fixed order, then
    /// copies selected reply words into controls and per-tab fields.
    /// </summary>
    private void vReadCommandParent(int iTab, int iColumn)
    {
        ushort[] p10 = new ushort[32];
        ushort[] p20 = new ushort[1487];
        ushort[] p40 = new ushort[23];
        ushort[] sc = new ushort[17];
        // Each command is 12 bytes, with STX first, ETX in the eleventh position and a last byte
        // filled in below.
        byte[] commandP10 = new byte[] { STX, 0x52, 0x50, 0x31, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
        byte[] commandP20 = new byte[] { STX, 0x52, 0x50, 0x32, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
        byte[] commandP40 = new byte[] { STX, 0x52, 0x50, 0x34, 0x30, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };
        byte[] commandSC = new byte[] { STX, 0x52, 0x53, 0x43, 0x20, 0x50, 0x30, 0x30, 0x30, 0x30, ETX, 0 };

        string[] outputPower = new string[]
        {
            "0.6mW(-2dBm)",
            "1.6mW(2dBm)",
            "2.5mW(4dBm)",
            "4.0mW(6dBm)",
            "6.3mW(8dBm)",
        };
        string[] errorOutput = new string[]
        {
            ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
            ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"),
            ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"),
            ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD"),
        };
        byte[] receive = new byte[8192];

        // The last byte comes from b_crc_cal run over the full array, including the zero
        // placeholder in that last position.
        commandP10[commandP10.Length - 1] = b_crc_cal(commandP10.Length, commandP10);
        commandP20[commandP20.Length - 1] = b_crc_cal(commandP20.Length, commandP20);
        commandP40[commandP40.Length - 1] = b_crc_cal(commandP40.Length, commandP40);
        commandSC[commandSC.Length - 1] = b_crc_cal(commandSC.Length, commandSC);

        // The port uses 50 ms read and write timeouts, and pending input is discarded so stale
        // bytes do not mix into the first reply.
        serialPort1.PortName = m_ComboBoxPort[iTab].Text;
        serialPort1.WriteTimeout = 50;
        serialPort1.ReadTimeout = 50;
        serialPort1.Open();
        serialPort1.DiscardInBuffer();

        // A reply of three bytes or fewer throws and skips the remaining commands. The receive
        // buffer is reused, so each reply is converted before the next send.
        if (iSendRecieve(commandP10, receive) <= 3)
        {
            throw new Exception();
        }
        vConvertToUShort(receive, p10);
        if (iSendRecieve(commandP20, receive) <= 3)
        {
            throw new Exception();
        }
        vConvertToUShort(receive, p20);
        if (iSendRecieve(commandP40, receive) <= 3)
        {
            throw new Exception();
        }
        vConvertToUShort(receive, p40);
        if (iSendRecieve(commandSC, receive) <= 3)
        {
            throw new Exception();
        }
        vConvertToUShort(receive, sc);
        serialPort1.Close();

        // Each value is range-checked, and an out-of-range value leaves its control unchanged. For
        // example, p10[10] of 3 selects index 2, while 0 or 16 changes nothing.
        if (p10[4] <= 15)
        {
            m_ComboBoxGroupNumber[iTab].Text = p10[4].ToString();
        }
        if (1 <= p10[10] && p10[10] <= 15)
        {
            m_ComboBoxUsedFreq[iTab, 0].SelectedIndex = p10[10] - 1;
        }
        if (p10[14] < outputPower.Length)
        {
            m_DataGridView[iTab][0, m_iRowOutputErec].Value = outputPower[p10[14]];
        }
        if (p10[15] <= 3)
        {
            m_ComboBoxMaxRelay[iTab].Text = p10[15].ToString();
        }
        if (p10[16] < errorOutput.Length)
        {
            m_DataGridView[iTab][0, m_iRowErrorData].Value = errorOutput[p10[16]];
        }
        if (p10[17] <= 9999)
        {
            // The stored value is shown divided by ten with one decimal, so 125 becomes "12.5".
            m_DataGridView[iTab][0, m_iRowErrorTimeout].Value = (p10[17] / 10d).ToString("F1");
        }

        m_strSelfIPAddress[iTab, 0] = p10[21].ToString();
        m_strSelfIPAddress[iTab, 1] = p10[22].ToString();
        m_strSelfIPAddress[iTab, 2] = p10[23].ToString();
        m_strSelfIPAddress[iTab, 3] = p10[24].ToString();
        // The port number is kept as uppercase hex without padding.
        m_strSelfPortNumber[iTab] = p10[30].ToString("X");
        m_strSubnetMask[iTab, 0] = p10[25].ToString();
        m_strSubnetMask[iTab, 1] = p10[26].ToString();
        m_strSubnetMask[iTab, 2] = p10[27].ToString();
        m_strSubnetMask[iTab, 3] = p10[28].ToString();
        m_usP121_Ad[iTab, 0] = p10[18];
        m_usP121_Ad[iTab, 1] = p10[19];
        m_usP121_Ad[iTab, 2] = p10[20];
        m_usP198[iTab] = p10[31];
        m_usP199[iTab, 0] = p10[29];

        m_usSC02[iTab, 0, 0] = sc[0];
        m_usSC02[iTab, 0, 1] = sc[1];
        m_usSC02[iTab, 0, 2] = sc[2];
        m_usSC02[iTab, 0, 3] = sc[3];
        m_usSC02[iTab, 0, 4] = sc[4];
        m_usSC02[iTab, 0, 5] = sc[5];
        m_strSC05[iTab] = sc[16].ToString();

        // Four words are joined as 4-digit hex into a 16-character string; for example, 0x12
        // becomes "0012".
        m_DataGridView[iTab][0, 6].Value = p10[2].ToString("X4") + p10[3].ToString("X4") + p10[5].ToString("X4") + p10[6].ToString("X4");

        // p20 holds 64 records of 15 words, with a child count at index 1486. firstEmpty is the
        // first child whose words 3, 4 and 5 are all zero.
        int firstEmpty = -1;
        for (int child = 0; child < 64; child++)
        {
            int baseIndex = child * 15;
            if (p20[baseIndex + 3] == 0 && p20[baseIndex + 4] == 0 && p20[baseIndex + 5] == 0 && -1 == firstEmpty)
            {
                firstEmpty = child;
            }

            // Children below the count get an ID string built from record words 1, 2, 13 and 14,
            // and the rest are blanked.
            if (child < p20[1486])
            {
                m_DataGridView[iTab][child + 1, 6].Value = p20[baseIndex + 1].ToString("X4") + p20[baseIndex + 2].ToString("X4") + p20[baseIndex + 13].ToString("X4") + p20[baseIndex + 14].ToString("X4");
            }
            else
            {
                m_DataGridView[iTab][child + 1, 6].Value = "";
            }

            // The reserved flag (word 11 equal to 1) takes precedence over the relay flag (word 5
            // equal to 1).
            if (1 == p20[baseIndex + 11])
            {
                m_DataGridView[iTab][child + 1, 8].Value = ResourcesDat.Instance.GetResource("RESERVED_STATION");
            }
            else if (1 == p20[baseIndex + 5])
            {
                m_DataGridView[iTab][child + 1, 8].Value = ResourcesDat.Instance.GetResource("RELAY_STATION");
            }
            else
            {
                m_DataGridView[iTab][child + 1, 8].Value = ResourcesDat.Instance.GetResource("NORMAL_STATION");
            }
        }

        // If no record is empty the count is 64, and if the first empty record is k above 0 the
        // count is k. An empty first record still gives 1. For example, records 0 to 4 filled and
        // record 5 empty give 5.
        if (-1 == firstEmpty)
        {
            m_NumericUpDownFreqGroup[iTab].Value = 64;
        }
        else if (0 < firstEmpty)
        {
            m_NumericUpDownFreqGroup[iTab].Value = firstEmpty;
        }
        else
        {
            m_NumericUpDownFreqGroup[iTab].Value = 1;
        }

        m_strPartnerIPAddress[iTab, 0] = p40[0].ToString();
        m_strPartnerIPAddress[iTab, 1] = p40[1].ToString();
        m_strPartnerIPAddress[iTab, 2] = p40[2].ToString();
        m_strPartnerIPAddress[iTab, 3] = p40[3].ToString();
        m_strPartnerPortNumber[iTab] = p40[4].ToString("X");
        m_strNetworkNumber[iTab] = p40[7].ToString("X2");
        m_strPCNumber[iTab] = p40[8].ToString("X2");
        m_strRequestIONumber[iTab] = p40[9].ToString("X3");
        m_strRequestUnitNumber[iTab] = p40[10].ToString("X2");
        m_strCPUManageTimer[iTab] = p40[11].ToString();
        m_strEthernetTimeOut[iTab] = p40[21].ToString();
        m_strProtocol[iTab] = p40[22].ToString();

        // Kind 2 maps to L, 10 to D, and anything else to X. For L and D the number is 4-digit hex
        // only when p40[22] is 2, so 100 gives "0064" or "100", while X is always hex.
        switch (p40[12])
        {
            case 2:
                m_strBitInputKind[iTab] = "L";
                m_strBitInputNo[iTab] = 2 == p40[22] ? p40[13].ToString("X4") : p40[13].ToString();
                break;
            case 10:
                m_strBitInputKind[iTab] = "D";
                m_strBitInputNo[iTab] = 2 == p40[22] ? p40[13].ToString("X4") : p40[13].ToString();
                break;
            default:
                m_strBitInputKind[iTab] = "X";
                m_strBitInputNo[iTab] = p40[13].ToString("X4");
                break;
        }

        // Output mapping follows the input rules, with Y as the default kind.
        switch (p40[14])
        {
            case 2:
                m_strBitOutputKind[iTab] = "L";
                m_strBitOutputNo[iTab] = 2 == p40[22] ? p40[15].ToString("X4") : p40[15].ToString();
                break;
            case 10:
                m_strBitOutputKind[iTab] = "D";
                m_strBitOutputNo[iTab] = 2 == p40[22] ? p40[15].ToString("X4") : p40[15].ToString();
                break;
            default:
                m_strBitOutputKind[iTab] = "Y";
                m_strBitOutputNo[iTab] = p40[15].ToString("X4");
                break;
        }

        // Word numbers are stored in decimal.
        m_strWordInputNo[iTab] = p40[17].ToString();
        m_strWordOutputNo[iTab] = p40[19].ToString();
    }
}
}
