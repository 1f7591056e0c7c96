using System;
using System.Windows.Forms;

namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Texts of the form's controls. Runs before the control arrays are filled.
        /// </summary>
        private void SetResource()
        {
            this.button1.Text = ResourcesDat.Instance.GetResource("FILE_OPEN");
            this.button2.Text = ResourcesDat.Instance.GetResource("FILE_SAVE");
            this.button3.Text = ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");
            this.button4.Text = ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");
            this.button5.Text = ResourcesDat.Instance.GetResource("INITIALIZE");
            this.button7.Text = ResourcesDat.Instance.GetResource("JUMP_TO_COLUMN");
            this.checkBoxAutoSelect.Text = ResourcesDat.Instance.GetResource("AUTO_SELECT_PORT");
            this.label12.Text = ResourcesDat.Instance.GetResource("GROUP_NUMBER");
            this.label8.Text = ResourcesDat.Instance.GetResource("NUMBER_OF_SLAVE_STATIONS");
            this.label4.Text = ResourcesDat.Instance.GetResource("USED_CHANNEL");
            this.label6.Text = ResourcesDat.Instance.GetResource("USED_CHANNEL");
            this.label7.Text = ResourcesDat.Instance.GetResource("USED_CHANNEL");
            this.label9.Text = ResourcesDat.Instance.GetResource("COMMUNICATION_TOPOLOGY");
            this.labelSystemType1.Text = ResourcesDat.Instance.GetResource("SYSTEM_TYPE");
            this.labelRetryCount1.Text = ResourcesDat.Instance.GetResource("RETRY_COUNT");
            this.labelConnectCount1.Text = ResourcesDat.Instance.GetResource("CONNECT_COUNT");
            this.labelChildTemparatureOffset1.Text = ResourcesDat.Instance.GetResource("TEMPERATURE_OFFSET");
            this.labelChildHumidityOffset1.Text = ResourcesDat.Instance.GetResource("HUMIDITY_OFFSET");
            this.labelRouterTemparatureOffset1.Text = ResourcesDat.Instance.GetResource("RELAY_TEMPERATURE_OFFSET");
            this.labelRouterHumidityOffset1.Text = ResourcesDat.Instance.GetResource("RELAY_HUMIDITY_OFFSET");
        }

        /// <summary>
        /// Buttons inside the grid, for the unit of the clicked column: row 0 writes it, row 1
        /// reads it, row 2 resets it and row 7 opens its personal settings. The other button rows
        /// have no action.
        /// </summary>
        private void m_DataGridView_CellContentClick(int iIndex, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
            {
                return;
            }

            switch (e.RowIndex)
            {
                case 0:
                    vSetSelectedDevice(e.ColumnIndex);
                    vbutton4_Click();
                    break;
                case 1:
                    vSetSelectedDevice(e.ColumnIndex);
                    vbutton3_Click();
                    break;
                case 2:
                    bool bReset = false;
                    try
                    {
                        bReset = bRadioMachineReset(e.ColumnIndex);
                    }
                    catch (Exception)
                    {
                        // The port is opened outside bRadioMachineReset's own try.
                        serialPort1.Close();
                    }
                    if (bReset)
                    {
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_RESET_COMPLETE"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_39"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                case 7:
                    vIndividualSetting(iIndex, e.ColumnIndex);
                    break;
            }
        }

        /// <summary>
        /// Shows the personal settings of one station, filled from its column, and writes the
        /// edited values back when the dialog closes with OK. The rows kept only for slaves are
        /// written back only for a slave.
        /// </summary>
        private void vIndividualSetting(int iIndex, int iColumn)
        {
            DataGridView grid = m_DataGridView[iIndex];
            IndividualSetting dlg = new IndividualSetting();

            dlg.boParent = (0 == iColumn);
            dlg.boSensorType = (m_strSensorType == m_comboBoxSystemType[iIndex].Text) || (m_strSensorType2 == m_comboBoxSystemType[iIndex].Text);
            dlg.boMesh = (ResourcesDat.Instance.GetResource("MESH_STRING") == m_ComboBoxMode[iIndex].Text);
            dlg.strParameter = getObjectValue(grid[iColumn, 4]);
            dlg.strChildType = dlg.boParent ? null : getObjectValue(grid[iColumn, m_iRowChildType]);
            dlg.strOperation = getObjectValue(grid[iColumn, m_iRowMainte]);
            dlg.strSendInterval = getObjectValue(grid[iColumn, m_iRowSendInterval]);
            dlg.strErrorTimeout = getObjectValue(grid[iColumn, m_iRowErrorTimeout]);
            dlg.strErrorData = getObjectValue(grid[iColumn, m_iRowErrorData]);
            dlg.strErrorOutput = getObjectValue(grid[iColumn, m_iRowErrorOutput]);
            dlg.strOutputElec = getObjectValue(grid[iColumn, m_iRowOutputErec]);
            dlg.strIODelay = getObjectValue(grid[iColumn, m_iRowIODelay]);
            dlg.strTempOffset = getObjectValue(grid[iColumn, m_iRowTempOffset]);
            dlg.strHumidOffset = getObjectValue(grid[iColumn, m_iRowHumidOffset]);
            dlg.intUnitOperateSet = lstUnitOperateSet[iIndex][iColumn];
            dlg.intBatteryDriveMeshSystem = lstBatteryDriveMeshSystem[iIndex][iColumn];
            dlg.intOutputFunctionSwich = lstOutputFunctionSwich[iIndex][iColumn];

            DialogResult result = dlg.ShowDialog(this);
            dlg.Dispose();
            if (DialogResult.OK != result)
            {
                return;
            }

            m_bAppCommited = true;
            grid[iColumn, m_iRowOutputErec].Value = dlg.strOutputElec;
            grid[iColumn, m_iRowErrorData].Value = dlg.strErrorData;
            grid[iColumn, m_iRowErrorTimeout].Value = dlg.strErrorTimeout;
            if (!dlg.boParent)
            {
                grid[iColumn, m_iRowMainte].Value = dlg.strOperation;
                grid[iColumn, m_iRowErrorOutput].Value = dlg.strErrorOutput;
                grid[iColumn, m_iRowSendInterval].Value = dlg.strSendInterval;
                grid[iColumn, m_iRowChildType].Value = dlg.strChildType;
                grid[iColumn, m_iRowTempOffset].Value = dlg.strTempOffset;
                grid[iColumn, m_iRowHumidOffset].Value = dlg.strHumidOffset;
                grid[iColumn, m_iRowIODelay].Value = dlg.strIODelay;
            }
            lstUnitOperateSet[iIndex][iColumn] = dlg.intUnitOperateSet;
            lstBatteryDriveMeshSystem[iIndex][iColumn] = dlg.intBatteryDriveMeshSystem;
            lstOutputFunctionSwich[iIndex][iColumn] = dlg.intOutputFunctionSwich;
        }

        /// <summary>
        /// After the grid scrolled, the selection radio buttons stand again over the slave columns
        /// now displayed, each checked when its column is the selected station. iNewValue is the
        /// scroll bar's new value; the horizontal offset is read from the grid, so a vertical scroll
        /// leaves the buttons where they are.
        /// </summary>
        private void dataGridView_ScrollEx(int iIndex, int iNewValue)
        {
            DataGridView grid = m_DataGridView[iIndex];
            int firstColumn = grid.FirstDisplayedScrollingColumnIndex;
            int childCount = (int)m_NumericUpDownFreqGroup[iIndex].Value;
            int offset = grid.Location.X + grid.RowHeadersWidth;
            for (int column = 0; column < firstColumn; column++)
            {
                offset += grid.Columns[column].Width;
            }

            for (int radio = 1; radio < 12; radio++)
            {
                m_radioButtonArray[iIndex, radio].Visible = false;
            }

            // The frozen master column counts among the displayed columns.
            for (int radio = 1; radio < 9 && radio < grid.DisplayedColumnCount(false) && firstColumn <= childCount; radio++)
            {
                m_radioButtonIndex[iIndex, radio] = firstColumn;
                vSetRadioLocation(grid, m_radioButtonArray[iIndex, radio], offset, grid.HorizontalScrollingOffset, 0, firstColumn);
                m_radioButtonArray[iIndex, radio].Checked = m_bSelectedDevice[iIndex, firstColumn];
                offset += grid.Columns[firstColumn++].Width;
            }
        }

        /// <summary>
        /// Shows a selection radio button centred over column iColumn, at the height of the master's
        /// button. iLeft is the left edge of the column as if nothing were scrolled, iScroll the
        /// horizontal scrolling offset and iTop a shift downwards.
        /// </summary>
        private void vSetRadioLocation(DataGridView grid, RadioButton radio, int iLeft, int iScroll, int iTop, int iColumn)
        {
            radio.Location = new System.Drawing.Point(iLeft - iScroll + (grid.Columns[iColumn].Width / 2) - (radio.Width / 2),
                                                      grid.Location.Y + iTop + (grid.Rows[1].Height / 2) - (radio.Height / 2));
            radio.Visible = true;
            radio.BringToFront();
        }

        /// <summary>
        /// Bit points of the station in iColumn: 16 for its own unit and 16 for each registered
        /// 16-point I/O expansion unit.
        /// </summary>
        private int iNumOfBitEX(int iTab, int iColumn)
        {
            m_iBitNumber[iTab, iColumn] = 16 + (16 * iNumOfUnits(iTab, iColumn, "DIO16_POINT_UNIT"));
            return m_iBitNumber[iTab, iColumn];
        }

        /// <summary>
        /// Word points of the station in iColumn: 4 for each registered 4-channel analogue
        /// expansion unit.
        /// </summary>
        private int iNumOfWordEX(int iTab, int iColumn)
        {
            m_iWordNumber[iTab, iColumn] = 4 * iNumOfUnits(iTab, iColumn, "AD4_POINT_UNIT");
            return m_iWordNumber[iTab, iColumn];
        }

        /// <summary>
        /// Number of the station's registered expansion units whose kind is the text of strKind.
        /// </summary>
        private int iNumOfUnits(int iTab, int iColumn, string strKind)
        {
            int iCount = 0;
            int iUnits = 0;
            int.TryParse(m_strIncreaseNumber[iTab, iColumn], out iUnits);
            for (int i = 0; i < iUnits && i < (int)EM_MAX_CONTACT.eMax; i++)
            {
                if (m_strIncreaseDetail[iTab, iColumn, i, (int)EM_IndexOf.eBitPos] == ResourcesDat.Instance.GetResource(strKind))
                {
                    iCount++;
                }
            }
            return iCount;
        }

        /// <summary>
        /// Sum of the bit points of the slaves shown on the sheet.
        /// </summary>
        private string strNumOfTotalBit(int iTab)
        {
            m_iTotalBitNumber[iTab] = 0;
            for (int iColumn = 1; iColumn <= m_NumericUpDownFreqGroup[iTab].Value; iColumn++)
            {
                m_iTotalBitNumber[iTab] += iNumOfBitEX(iTab, iColumn);
            }
            return m_iTotalBitNumber[iTab].ToString();
        }

        /// <summary>
        /// Sum of the word points of the slaves shown on the sheet.
        /// </summary>
        private string strNumOfTotalWord(int iTab)
        {
            m_iTotalWordNumber[iTab] = 0;
            for (int iColumn = 1; iColumn <= m_NumericUpDownFreqGroup[iTab].Value; iColumn++)
            {
                m_iTotalWordNumber[iTab] += iNumOfWordEX(iTab, iColumn);
            }
            return m_iTotalWordNumber[iTab].ToString();
        }
    }
}
