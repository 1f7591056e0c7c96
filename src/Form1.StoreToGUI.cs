/*
 * Copies parameter values read back from a device into one tab of the form. Each call gets a
 * parameter identifier and a string array whose values start at element 1; element 0 is never
 * read. Depending on the identifier, values go into a combo box, a numeric up-down, a row of that
 * tab's data grid, or form-level arrays indexed by tab. Fixed-row parameters only choose a grid
 * row inside the switch, and one shared loop after it fills that row. Some parameters append to a
 * cell written by an earlier one, so the first part must be stored before the second. A button
 * handler scrolls the selected tab's grid to a chosen column.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.Management;


namespace SWL31_UT
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// 配列データをGUIに格納する
        /// </summary>
        /// <param name="iTabIndex">機器インデックス</param>
        /// <param name="enu">パラメータ番号</param>
        /// <param name="stArrayData">データ配列</param>
        private void vStoreToGUI(int iTabIndex, ENUM_PARAMETER enu, string[] stArrayData)
        {
            // セルに設定する行番号
            int iRow = -1;

            // 代入操作を簡素化するための一時変数
            int i;
            // en holds the base parameter that an expansion-unit identifier folds back to, and is
            // only used in the default branch.
            ENUM_PARAMETER en;

            #region パラメータ番号毎に処理を変える
            // Each case either sets iRow and leaves the grid write to the loop after the switch,
            // or stores the values itself and leaves iRow at -1. The loops stop at
            // m_iMaxChildNumber or at the end of the array, whichever comes first, so a short
            // array fills only the leading columns. Cases that read only stArrayData[1] throw
            // IndexOutOfRangeException when the array has fewer than two elements.
            switch (enu)
            {
                // Fixed row 9. The final loop fills it from column 0 onward.
                case ENUM_PARAMETER.ENUM_P101_b:
                    iRow = 9;
                    break;

                case ENUM_PARAMETER.ENUM_P101_d:
                    // The row number comes from a field rather than a literal, so this case
                    // follows wherever m_iRowWordNumber points.
                    iRow = m_iRowWordNumber;
                    break;
                // Both id parts go to row 5. id1 overwrites each cell, and the final loop appends
                // id2 to that text. If id1 is not stored first, the cell keeps stale text in front
                // of id2.
                case ENUM_PARAMETER.ENUM_P102_id1:
                case ENUM_PARAMETER.ENUM_P102_id2:
                    iRow = 5;
                    break;
                case ENUM_PARAMETER.ENUM_P103:
                    // Single-value parameters like this one read only stArrayData[1] and set the
                    // text of this tab's combo box.
                    this.m_ComboBoxGroupNumber[iTabIndex].Text = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P104:
                    iRow = 6;
                    break;
                case ENUM_PARAMETER.ENUM_P106:
                    m_ComboBoxMode[iTabIndex].Text = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P107_C1:
                    // One value is written to all three used-frequency combo boxes of the tab.
                    m_ComboBoxUsedFreq[iTabIndex, 0].Text = stArrayData[1];
                    m_ComboBoxUsedFreq[iTabIndex, 1].Text = stArrayData[1];
                    m_ComboBoxUsedFreq[iTabIndex, 2].Text = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P108:
                    // The grid row is taken from m_iRowOutputErec, and the final loop fills it
                    // from column 0.
                    iRow = m_iRowOutputErec;
                    break;
                case ENUM_PARAMETER.ENUM_P109:
                    m_ComboBoxMaxRelay[iTabIndex].Text = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P110:
                    iRow = m_iRowErrorData;
                    break;
                case ENUM_PARAMETER.ENUM_P111:
                    iRow = m_iRowErrorTimeout;
                    break;
                case ENUM_PARAMETER.ENUM_P112:

                    // Starts at column 1, so column 0 of the error-output row is left as it was
                    // and stArrayData[1] is skipped. Column i takes element i + 1, so column 1
                    // takes element 2.
                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; ++i)
                    {
                        // Alternate contact wording is turned into the display wording before it
                        // is shown. The caller's array element is overwritten in place, so the
                        // caller sees the converted text afterwards.
                        if (stArrayData[i + 1] == ResourcesDat.Instance.GetResource("A_CONTACT2"))
                        {
                            stArrayData[i + 1] = ResourcesDat.Instance.GetResource("A_CONTACT");
                        }
                        else if (stArrayData[i + 1] == ResourcesDat.Instance.GetResource("B_CONTACT2"))
                        {
                            stArrayData[i + 1] = ResourcesDat.Instance.GetResource("B_CONTACT");
                        }
                        m_DataGridView[iTabIndex].Rows[m_iRowErrorOutput].Cells[i].Value = stArrayData[i + 1];
                    }
                    break;
                case ENUM_PARAMETER.ENUM_P113:

                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; ++i)
                    {
                        // 読み出しは置いておく。
                    }
                    break;
                case ENUM_PARAMETER.ENUM_P114:

                    // Codes "1", "2" and "3" each pick a system-type label. Any other text falls
                    // back to m_strLegacyType.
                    switch (stArrayData[1])
                    {
                        case "1":
                            m_comboBoxSystemType[iTabIndex].Text = m_strLegacyType2;
                            break;
                        case "3":
                            m_comboBoxSystemType[iTabIndex].Text = m_strSensorType;
                            break;
                        case "2":
                            m_comboBoxSystemType[iTabIndex].Text = m_strSensorType2;
                            break;
                        default:
                            m_comboBoxSystemType[iTabIndex].Text = m_strLegacyType;
                            break;
                    }

                    break;
                case ENUM_PARAMETER.ENUM_P115:
                    // Fills the send-interval row from column 1. Column 0 and stArrayData[1] are
                    // not used.
                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; ++i)
                    {
                        m_DataGridView[iTabIndex].Rows[m_iRowSendInterval].Cells[i].Value = stArrayData[i + 1];
                    }
                    break;
                case ENUM_PARAMETER.ENUM_P117:
                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; ++i)
                    {
                        // Entries equal to "NOT_USE" leave the existing cell value in place
                        // instead of overwriting it.
                        if ("NOT_USE" != stArrayData[i + 1])
                        {
                            m_DataGridView[iTabIndex].Rows[m_iRowIODelay].Cells[i].Value = stArrayData[i + 1];
                        }
                    }
                    break;
                case ENUM_PARAMETER.ENUM_P121_Ad12:
                case ENUM_PARAMETER.ENUM_P121_Ad34:
                case ENUM_PARAMETER.ENUM_P121_Ad56:
                    // The slot index is the distance from ENUM_P121_Ad12. The three members must
                    // therefore stay consecutive and in this order to land in slots 0 to 2. A
                    // failed parse stores 0, as TryParse does.
                    ushort.TryParse(stArrayData[1], out m_usP121_Ad[iTabIndex, enu - ENUM_PARAMETER.ENUM_P121_Ad12]);
                    break;
                case ENUM_PARAMETER.ENUM_P122_iP1:
                case ENUM_PARAMETER.ENUM_P122_iP2:
                case ENUM_PARAMETER.ENUM_P122_iP3:
                case ENUM_PARAMETER.ENUM_P122_iP4:
                    // Each of the four address parts is stored as text in slot 0 to 3, counted
                    // from ENUM_P122_iP1. The members must stay consecutive.
                    m_strSelfIPAddress[iTabIndex, enu - ENUM_PARAMETER.ENUM_P122_iP1] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P122_Pt:
                    m_strSelfPortNumber[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P123_Sb1:
                case ENUM_PARAMETER.ENUM_P123_Sb2:
                case ENUM_PARAMETER.ENUM_P123_Sb3:
                case ENUM_PARAMETER.ENUM_P123_Sb4:
                    // Same scheme as the address parts: the slot is counted from ENUM_P123_Sb1,
                    // and the text is stored unparsed.
                    m_strSubnetMask[iTabIndex, enu - ENUM_PARAMETER.ENUM_P123_Sb1] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P131:
                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                        // The flag is true only when the value compares equal to "1". The raw text
                        // is kept next to it, from column 1 onward.
                        this.m_bEnablePurseCount[iTabIndex, i] = 0 == stArrayData[i + 1].CompareTo("1");
                        this.m_strConfigPurseCount[iTabIndex, i] = stArrayData[i + 1];
                    }
                    break;
                case ENUM_PARAMETER.ENUM_P132:
                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                        // Per-child text is stored from index 1. Index 0 of this tab's entries is
                        // not written here.
                        this.m_strCountColumn[iTabIndex, i] = stArrayData[i + 1];
                    }
                    break;
                case ENUM_PARAMETER.ENUM_P132_PL2:
                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                        this.m_strCountColumn2[iTabIndex, i] = stArrayData[i + 1];
                    }
                    break;
                case ENUM_PARAMETER.ENUM_PL1:
                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                        this.m_strInitialValue[iTabIndex, i] = stArrayData[i + 1];
                    }
                    break;
                case ENUM_PARAMETER.ENUM_PL2:
                    for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                        this.m_strInitialValue2[iTabIndex, i] = stArrayData[i + 1];
                    }
                    break;


                case ENUM_PARAMETER.ENUM_P198:
                    // A failed parse stores 0 in this tab's slot.
                    ushort.TryParse(stArrayData[1], out m_usP198[iTabIndex]);
                    break;

                case ENUM_PARAMETER.ENUM_P199:
                    // Unlike most loops here, this one starts at 0, so slot 0 of m_usP199 receives
                    // stArrayData[1].
                    for (i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                        ushort.TryParse(stArrayData[i + 1], out m_usP199[iTabIndex, i]);
                    }
                    break;

                case ENUM_PARAMETER.ENUM_P398:
                    ushort.TryParse(stArrayData[1], out m_usP398[iTabIndex]);
                    break;
                case ENUM_PARAMETER.ENUM_P399:
                    i = 0;
                    // i is reused as the parse target, and a failed parse leaves it at 0. The
                    // value is applied only when it lies within the control's Minimum to Maximum.
                    // An out-of-range value is ignored, which avoids the
                    // ArgumentOutOfRangeException that setting Value would throw.
                    int.TryParse(stArrayData[1], out i);
                    if (m_NumericUpDownFreqGroup[iTabIndex].Minimum <= i && i <= m_NumericUpDownFreqGroup[iTabIndex].Maximum)
                    {
                        m_NumericUpDownFreqGroup[iTabIndex].Value = i;
                    }
                    break;
                case ENUM_PARAMETER.ENUM_P401_iP1:
                case ENUM_PARAMETER.ENUM_P401_iP2:
                case ENUM_PARAMETER.ENUM_P401_iP3:
                case ENUM_PARAMETER.ENUM_P401_iP4:
                    // Partner address parts go to slots 0 to 3 by their distance from
                    // ENUM_P401_iP1, stored as text.
                    m_strPartnerIPAddress[iTabIndex, enu - ENUM_PARAMETER.ENUM_P401_iP1] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P401_Pt:
                    m_strPartnerPortNumber[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P402:
                    // From here through P415, stArrayData[1] is stored unchanged in a per-tab
                    // string array, and no control is updated.
                    m_strNetworkNumber[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P403:
                    m_strPCNumber[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P404:
                    m_strRequestIONumber[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P405:
                    m_strRequestUnitNumber[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P406:
                    m_strCPUManageTimer[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P407_dv:
                    m_strBitInputKind[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P407_st:
                    m_strBitInputNo[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P408_dv:
                    m_strBitOutputKind[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P408_st:
                    m_strBitOutputNo[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P409_dv:
                    m_strWordInputKind[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P409_st:
                    m_strWordInputNo[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P410_dv:
                    m_strWordOutputKind[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P410_st:
                    m_strWordOutputNo[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P411:
                    m_strEthernetTimeOut[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P412:
                    m_strProtocol[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P413_dv:
                    m_strRouteOutputKind[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P413_st:
                    m_strRouteOutputNo[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P414_dv:
                    m_strSystemRegionOutputKind[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P414_st:
                    m_strSystemRegionOutputNo[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P415_dv:
                    m_strSystemRegionInputKind[iTabIndex] = stArrayData[1];
                    break;
                case ENUM_PARAMETER.ENUM_P415_st:
                    m_strSystemRegionInputNo[iTabIndex] = stArrayData[1];
                    break;

                case ENUM_PARAMETER.ENUM_P510:
                    {
                        // Per-child values are stored from index 1, one per child column.
                        for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                        {
                            m_strIncreaseNumber[iTabIndex, i] = stArrayData[i + 1];
                        }
                        break;
                    }

                case ENUM_PARAMETER.ENUM_SC02_Lv_T:
                case ENUM_PARAMETER.ENUM_SC02_Lv_n:
                case ENUM_PARAMETER.ENUM_SC02_Sn_A:
                case ENUM_PARAMETER.ENUM_SC02_Ti_U:
                case ENUM_PARAMETER.ENUM_SC02_Sn_T:
                case ENUM_PARAMETER.ENUM_SC02_Sn_n:
                    // The six SC02 members share one loop. The third index is the distance from
                    // ENUM_SC02_Lv_T, so the members must stay consecutive in this order to map to
                    // slots 0 to 5. Columns start at 0, and a failed parse stores 0.
                    for (i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                        ushort usValue = 0;
                        ushort.TryParse(stArrayData[i + 1], out usValue);
                        this.m_usSC02[iTabIndex, i, (int)(enu - ENUM_PARAMETER.ENUM_SC02_Lv_T)] = usValue;
                    }
                    break;

                case ENUM_PARAMETER.ENUM_WRITTEN_TIME:
                    for (i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                        // Fills the written-time row from column 0, so column 0 takes
                        // stArrayData[1].
                        this.m_DataGridView[iTabIndex].Rows[m_iRowWrittenTimer].Cells[i].Value = stArrayData[i + 1];
                    }
                    break;

                case ENUM_PARAMETER.ENUM_PSENSORNAME:
                    for (i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                    {
                    }
                    break;

            #endregion

                // Identifiers without a case of their own land here. Values outside both ranges
                // below are ignored.
                default:
                    #region 増設ユニットの処理
                    #region 増設ユニットの処理（フラグと種類だけ）
                    // Expansion-unit parameters fill 38 to 797 as repeated blocks of
                    // 19 entries, one block per child column. The block number gives
                    // the column and the offset inside the block gives the base parameter. For enu
                    // = 38 + k * 19 + r, the target is column k + 1 and the parameter
                    // is (ENUM_PARAMETER)(38 + r). So enu 38 maps to column 1 and parameter 38.
                    if (38 <= (int)enu && (int)enu <= 797)
                    {
                        // Example: enu 100 gives (100 - 38) / 19 + 1 = 4 and 62 % 19 + 38 = 43, so
                        // it is handled as base parameter 43 in column 4. The top value, 797,
                        // gives column 40.
                        int iIncNumber = ((int)enu - 38) / 19 + 1;
                        int iUnitType = ((int)enu - 38);
                        int iExchange = iUnitType % 19 + 38;
                        en = (ENUM_PARAMETER)iExchange;
                        // Only base members whose values lie from 38 to 56 can match. The break
                        // after this switch leaves the outer switch, so the numeric range is not
                        // checked and iRow stays -1.
                        switch (en)
                        {
                            case ENUM_PARAMETER.ENUM_P201_Unid:
                                // The unit id text goes to row 6 of this unit's column.
                                m_DataGridView[iTabIndex].Rows[6].Cells[iIncNumber].Value = stArrayData[1];
                                break;
                            case ENUM_PARAMETER.ENUM_P201_id1:
                                m_DataGridView[iTabIndex].Rows[5].Cells[iIncNumber].Value = stArrayData[1];
                                break;
                            case ENUM_PARAMETER.ENUM_P201_id2:
                                {
                                    System.Windows.Forms.DataGridViewCell cellId = m_DataGridView[iTabIndex].Rows[5].Cells[iIncNumber];
                                    // Appends to the text that id1 stored in row 5, so id1 must be
                                    // handled first. If the cell is still null, the result is just
                                    // the id2 text.
                                    cellId.Value = cellId.Value + stArrayData[1];
                                    break;
                                }
                            case ENUM_PARAMETER.ENUM_P201_b:
                                // The same fixed rows as the parent parameters are used, but only
                                // this unit's column is written.
                                m_DataGridView[iTabIndex].Rows[9].Cells[iIncNumber].Value = stArrayData[1];
                                break;
                            case ENUM_PARAMETER.ENUM_P201_d:
                                m_DataGridView[iTabIndex].Rows[m_iRowWordNumber].Cells[iIncNumber].Value = stArrayData[1];
                                break;
                            case ENUM_PARAMETER.ENUM_P201_C:

                                // Row 8 shows the relay label only on an exact match, and any
                                // other text is shown as a normal station. A later ENUM_P201_r
                                // value can still overwrite this cell.
                                if (0 == stArrayData[1].CompareTo(ResourcesDat.Instance.GetResource("RELAY_STATION")))
                                {
                                    m_DataGridView[iTabIndex].Rows[8].Cells[iIncNumber].Value = ResourcesDat.Instance.GetResource("RELAY_STATION");
                                }
                                else
                                {
                                    m_DataGridView[iTabIndex].Rows[8].Cells[iIncNumber].Value = ResourcesDat.Instance.GetResource("NORMAL_STATION");
                                }
                                break;
                            case ENUM_PARAMETER.ENUM_P201_HoP1:
                            case ENUM_PARAMETER.ENUM_P201_HoP2:
                            case ENUM_PARAMETER.ENUM_P201_HoP3:
                            case ENUM_PARAMETER.ENUM_P201_HoP4:
                            case ENUM_PARAMETER.ENUM_P201_HoP5:

                                // Every hop text is kept in slot 0 to 4, counted from
                                // ENUM_P201_HoP1, whatever its value.
                                m_strRelay15Number[iTabIndex, iIncNumber, en - ENUM_PARAMETER.ENUM_P201_HoP1] = stArrayData[1];

                                // Non-numeric or non-positive hop values stop here, so
                                // m_strRelayNumber is not changed for them. i is only a scratch
                                // parse target.
                                if (!int.TryParse(stArrayData[1], out i) || 0 >= i)
                                {
                                    break;
                                }

                                // Records the 1-based hop number as text. For example, HoP3 with
                                // value "7" stores "3". A hop handled later with a positive value
                                // overwrites it.
                                m_strRelayNumber[iTabIndex, iIncNumber] = en - ENUM_PARAMETER.ENUM_P201_HoP1 + 1 + "";

                                break;

                            case ENUM_PARAMETER.ENUM_P201_r:
                                // Only an exact match changes row 8. Otherwise the label set by
                                // ENUM_P201_C stays.
                                if (0 == stArrayData[1].CompareTo(ResourcesDat.Instance.GetResource("RESERVED_STATION")))
                                {
                                    m_DataGridView[iTabIndex].Rows[8].Cells[iIncNumber].Value = ResourcesDat.Instance.GetResource("RESERVED_STATION");
                                }
                                break;

                            case ENUM_PARAMETER.ENUM_P201_rT:
                                // A failed parse stores 0 for this unit column.
                                ushort.TryParse(stArrayData[1], out m_usP2nn_rT[iTabIndex, iIncNumber]);
                                break;

                            case ENUM_PARAMETER.ENUM_P201TP:
                                {
                                    // Three known slave type strings are replaced by the form's
                                    // display names. Any other text is shown as received.
                                    if (stArrayData[1] == ResourcesDat.Instance.GetResource("SWL90_R4ML_SLAVE_RELAY_STATION"))
                                    {
                                        m_DataGridView[iTabIndex].Rows[m_iRowChildType].Cells[iIncNumber].Value = this.m_strR4ML;
                                    }
                                    else if (stArrayData[1] == ResourcesDat.Instance.GetResource("SWL90_TH1_SLAVE_RELAY_STATION"))
                                    {
                                        m_DataGridView[iTabIndex].Rows[m_iRowChildType].Cells[iIncNumber].Value = this.m_strSN001_Router;
                                    }
                                    else if (stArrayData[1] == ResourcesDat.Instance.GetResource("SWL90_TH1_SLAVE"))
                                    {
                                        m_DataGridView[iTabIndex].Rows[m_iRowChildType].Cells[iIncNumber].Value = this.m_strSN001_EndDevice;
                                    }
                                    else
                                    {
                                        m_DataGridView[iTabIndex].Rows[m_iRowChildType].Cells[iIncNumber].Value = stArrayData[1];
                                    }
                                }
                                break;

                            case ENUM_PARAMETER.ENUM_P201oF1:
                                // The four offset values go to rows named by fields, one row per
                                // offset, in this unit's column.
                                m_DataGridView[iTabIndex].Rows[m_iRowTempOffset].Cells[iIncNumber].Value = stArrayData[1];
                                break;
                            case ENUM_PARAMETER.ENUM_P201oF2:
                                m_DataGridView[iTabIndex].Rows[m_iRowHumidOffset].Cells[iIncNumber].Value = stArrayData[1];
                                break;
                            case ENUM_PARAMETER.ENUM_P201oF3:
                                m_DataGridView[iTabIndex].Rows[m_iRowOffset3].Cells[iIncNumber].Value = stArrayData[1];
                                break;
                            case ENUM_PARAMETER.ENUM_P201oF4:
                                m_DataGridView[iTabIndex].Rows[m_iRowOffset4].Cells[iIncNumber].Value = stArrayData[1];
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                #endregion

                    #region 増設ユニットの処理（数値）
                    #region 間隔
                    // Numeric expansion-unit settings fill 826 to 1009 in blocks whose length is
                    // 23. iAddr is the block index. Subtracting iAddr blocks folds
                    // enu back onto the first block, so the inner cases only need 826 to 848.
                    if (826 <= (int)enu && (int)enu <= 1009)
                    {
                        int iAddr = 0;
                        int iUnitType = 0;

                        iAddr = ((int)enu - 826) / 23;		// 増設ユニットの数が判定できる
                        iUnitType = (int)(enu - iAddr * 23);	// 増設ユニットの読み出しパラメータが判定できる
                        // Example: enu 872 gives iAddr = 46 / 23 = 2 and iUnitType = 872 - 46 =
                        // 826, so it is handled as case 826 for unit slot 2. The last value, 1009,
                        // gives iAddr 7 and iUnitType 848.
                        switch (iUnitType)
                        {
                            case 826:
                                // 入力番号
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    // Unregistered entries are stored with the DIO16_POINT_UNIT
                                    // resource text. The fourth index selects the detail field: 0
                                    // here, 1 for 827 and 2 for 828.
                                    m_strIncreaseDetail[iTabIndex, i, iAddr, 0] = ResourcesDat.Instance.GetResource("UNREGISTERED") == stArrayData[i + 1] ? ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT") : stArrayData[i + 1];
                                }
                                break;
                            case 827:
                                // 点数
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strIncreaseDetail[iTabIndex, i, iAddr, 1] = stArrayData[i + 1];
                                }
                                break;
                            case 828:
                                // 入力切り替え機能
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    // The alternate wording is turned into the display wording. As
                                    // above, the caller's array element is changed in place.
                                    if (stArrayData[i + 1] == ResourcesDat.Instance.GetResource("ADJUSTED_TO_THE_SLAVE_STATION2"))
                                    {
                                        stArrayData[i + 1] = ResourcesDat.Instance.GetResource("ADJUSTED_TO_THE_SLAVE_STATION");
                                    }
                                    m_strIncreaseDetail[iTabIndex, i, iAddr, 2] = stArrayData[i + 1];
                                }
                                break;
                            // Cases 829 to 848 form four groups of five. (iUnitType - 829) / 5
                            // picks the fourth index and (iUnitType - 829) % 5 picks the fifth. So
                            // 836 gives [1, 2] and 848 gives [3, 4].
                            case 829:
                                // A1（電圧0V時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 0, 0] = stArrayData[i + 1];
                                }
                                break;
                            case 830:
                                // A2（電圧1V/電流0mA時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 0, 1] = stArrayData[i + 1];
                                }
                                break;
                            case 831:
                                // B1（電圧最大値時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 0, 2] = stArrayData[i + 1];
                                }
                                break;
                            case 832:
                                // B2（電流最大値時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 0, 3] = stArrayData[i + 1];
                                }
                                break;
                            case 834:
                                // A1（電圧0V時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 1, 0] = stArrayData[i + 1];
                                }
                                break;
                            case 835:
                                // A2（電圧1V/電流0mA時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 1, 1] = stArrayData[i + 1];
                                }
                                break;
                            case 836:
                                // B1（電圧最大値時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 1, 2] = stArrayData[i + 1];
                                }
                                break;
                            case 837:
                                // B2（電流最大値時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 1, 3] = stArrayData[i + 1];
                                }
                                break;
                            case 839:
                                // A1（電圧0V時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 2, 0] = stArrayData[i + 1];
                                }
                                break;
                            case 840:
                                // A2（電圧1V/電流0mA時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 2, 1] = stArrayData[i + 1];
                                }
                                break;
                            case 841:
                                // B1（電圧最大値時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 2, 2] = stArrayData[i + 1];
                                }
                                break;
                            case 842:
                                // B2（電流最大値時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 2, 3] = stArrayData[i + 1];
                                }
                                break;
                            case 844:
                                // A1（電圧0V時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 3, 0] = stArrayData[i + 1];
                                }
                                break;
                            case 845:
                                // A2（電圧1V/電流0mA時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 3, 1] = stArrayData[i + 1];
                                }
                                break;
                            case 846:
                                // B1（電圧最大値時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 3, 2] = stArrayData[i + 1];
                                }
                                break;
                            case 847:
                                // B2（電流最大値時）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 3, 3] = stArrayData[i + 1];
                                }
                                break;

                            // Slot 4 of each group is filled by 833, 838, 843 and 848, which are
                            // listed here after the other slots.
                            case 833:
                                // 上下限判定有無（LS下限）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 0, 4] = stArrayData[i + 1];
                                }
                                break;
                            case 838:
                                // 上下限判定有無（LS下限）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 1, 4] = stArrayData[i + 1];
                                }
                                break;
                            case 843:
                                // 上下限判定有無（LS下限）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 2, 4] = stArrayData[i + 1];
                                }
                                break;
                            case 848:
                                // 上下限判定有無（LS下限）
                                for (i = 1; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
                                {
                                    m_strADSetting[iTabIndex, i, iAddr, 3, 4] = stArrayData[i + 1];
                                }
                                break;
                            // Unit settings without a case are dropped.
                            default:
                                break;
                        }
                    }
                    // Reached for numeric unit settings and for identifiers outside both ranges.
                    // iRow is still -1, so the final loop does nothing.
                    break;
                    #endregion
                    #endregion
                #endregion
            }

            #region GUI表示行が決まっている場合はすべての有効な要素を格納する
			// Shared fill for fixed-row parameters. Columns start at 0, so column 0 takes
			// stArrayData[1], unlike the loops above that start at column 1.
			if (-1 != iRow)
			{
				for (i = 0; i < m_iMaxChildNumber && i + 1 < stArrayData.Length; i++)
				{
					// The second id part is appended to the text that id1 left in each cell. Every
					// other fixed-row parameter overwrites the cell.
					if ( Form1.ENUM_PARAMETER.ENUM_P102_id2 == enu )
					{
						System.Windows.Forms.DataGridViewCell cell = m_DataGridView[iTabIndex].Rows[iRow].Cells[i];
						cell.Value = cell.Value + stArrayData[i + 1];
					}
					else
					{
						m_DataGridView[iTabIndex].Rows[iRow].Cells[i].Value = stArrayData[i + 1];
					}

				}
			}
			#endregion
        }

        /// <summary>
        /// Scrolls the selected tab's grid so that the column chosen in numericUpDown2 becomes the
        /// first scrolled column. The tab index selects the grid, so the tab order must match the
        /// order of m_DataGridView.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // Setting FirstDisplayedScrollingColumnIndex throws for an index outside the columns
            // or for a column that cannot be scrolled to. Any such exception is caught, and the
            // view stays where it was.
            try
            {
                this.m_DataGridView[tabControl1.SelectedIndex].FirstDisplayedScrollingColumnIndex = (int)numericUpDown2.Value;
            }
            catch
            {
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
