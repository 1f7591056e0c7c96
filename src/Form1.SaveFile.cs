/*
 * Saves the settings of the first tab to a Shift-JIS text file in which strForCsv formats each
 * cell, and reports whether the save succeeded. button2_ClickCallback either asks the user for a
 * target through a save dialog or, when bMsgMask is set, writes without prompting to a new
 * temporary file whose path it keeps in m_strTemporary. The file holds a header line, then one row
 * for each ENUM_PARAMETER value from ENUM_PSTART up to ENUM_PSTART_2, then a closing row of column
 * names. Each row is a label cell followed by m_iMaxChildNumber cells for the parent and its
 * children. The cell values come from combo boxes, DataGridView rows or per-sheet arrays shared
 * with the rest of Form1, and the finished file is then passed to vAddMD5AndTimeStamp.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Management;
using Microsoft.Win32;

namespace SWL31_UT
{
	public partial class Form1 : System.Windows.Forms.Form
		{
		
		/// <summary>
		/// Returns true only when the file has been written and vAddMD5AndTimeStamp has returned
		/// without throwing; any exception between those points is caught, shown in a message box
		/// and leaves the result false. With bMsgMask true, no dialog or success message appears
		/// and m_strUserFile is not changed. With it false, the user picks the target and the
		/// chosen path becomes m_strUserFile.
		/// </summary>
		private bool button2_ClickCallback(bool bMsgMask)
		{
			// Starts as Cancel, so writing happens only after an OK, which either the masked path
			// sets or the dialog returns.
			DialogResult eResult = DialogResult.Cancel;
			bool bIsOk = false;	// マクロ返却値
			SaveFileDialog fd = new SaveFileDialog();

			// The filter text comes from the resource table and only affects the dialog shown on
			// the interactive path.
			fd.Filter = ResourcesDat.Instance.GetResource("CONMMA_SEPARATED");

			if (bMsgMask)
			{
				eResult = DialogResult.OK;

				// Path.GetTempFileName creates an empty temporary file and returns its path. The
				// path is kept in the Form1 field m_strTemporary, and the writer below overwrites
				// that empty file.
				m_strTemporary = Path.GetTempFileName();

				fd.FileName = m_strTemporary;
			}
			else
			{
				try {
					// Clears any read-only flag on the current user file before the dialog opens,
					// so the same file can be chosen and overwritten; errors such as a missing
					// file are ignored.
					File.SetAttributes(m_strUserFile, FileAttributes.Normal);
				}
				catch { }

				eResult = fd.ShowDialog();

				if(DialogResult.OK == eResult)
				{
					// When the user picks a different file, the previous one is set back to
					// ReadOnly. If the same file is picked, it stays Normal and is overwritten
					// below.
					if(fd.FileName != m_strUserFile)
					{
						try {
							File.SetAttributes(m_strUserFile, FileAttributes.ReadOnly);
						}
						catch { }
					}

					m_strUserFile=fd.FileName;
				}
			}

			if( eResult == DialogResult.OK)
			{
				try
				{
					// append is false, so an existing file is truncated rather than extended, and
					// all text is encoded as Shift-JIS.
					using (StreamWriter sw =
						   new StreamWriter(fd.FileName,
							   false,
							   System.Text.Encoding.GetEncoding("shift_jis")))
					{
						// 1行目のファイルヘッダ情報を出力
						// The line ends in CRLF on every platform, as the MD5 written over it expects.
						sw.Write(m_strFileHeader + "\r\n");

						// シートの数だけループ
						for (int iSheet = 0; iSheet < 1; iSheet++)
						{
							// シート名
							sw.Write(strForCsv("SheetName=" + this.tabControl1.TabPages[iSheet].Text));

							// Writes one row for each enum value in declaration order, from
							// ENUM_PSTART inclusive to ENUM_PSTART_2 exclusive. The enum order is
							// therefore the row order of the file, and inserting a member moves
							// every later row.
							for (ENUM_PARAMETER ecount = ENUM_PARAMETER.ENUM_PSTART; ecount < ENUM_PARAMETER.ENUM_PSTART_2; ecount++)
							{
								// Reset for every row. The switch sets at most one of iRowNumber
								// and pComboBoxText, and they choose where the cells come from:
								// non-empty combo text first, then the 0 branch, then the
								// m_iRowNumber arrays, then grid row iRowNumber.
								int iRowNumber = 0;

								string pComboBoxText = "";

								switch(ecount)
								{
									// Writes no label here, so the SheetName cell written just
									// before serves as this row's label, and the cells below
									// become Parent and Child1 onward.
									case ENUM_PARAMETER.ENUM_PSTART:
										break;
									// Each case writes the row's label cell. When the row's values
									// sit in a single DataGridView row, the case also records that
									// row index in iRowNumber.
									case ENUM_PARAMETER.ENUM_P101_b:
										sw.Write(strForCsv(m_ConstString_P101_b));
										iRowNumber = m_iRowSiteName;
										break;
									case ENUM_PARAMETER.ENUM_P101_d:
										sw.Write(strForCsv(m_ConstString_P101_d));
										iRowNumber = m_iRowWordNumber;
										break;
									// Both halves of the site code point at the same grid row; the
									// value switch further down splits the code into its first and
									// second four characters.
									case ENUM_PARAMETER.ENUM_P102_id1:
										sw.Write(strForCsv(m_ConstString_P102_id1));
										iRowNumber = m_iRowSiteCode;
										break;
									case ENUM_PARAMETER.ENUM_P102_id2:
										sw.Write(strForCsv(m_ConstString_P102_id2));
										iRowNumber = m_iRowSiteCode;
										break;
									case ENUM_PARAMETER.ENUM_P103:
										sw.Write(strForCsv(m_ConstString_P103));
										// Combo box text is copied unchanged into every column of
										// the row, the parent and the children alike.
										pComboBoxText = this.m_ComboBoxGroupNumber[iSheet].Text;
										break;
									case ENUM_PARAMETER.ENUM_P104:
										sw.Write(strForCsv(m_ConstString_P104));
										break;
									case ENUM_PARAMETER.ENUM_P106:
										sw.Write(strForCsv(m_ConstString_P106));
										pComboBoxText = this.m_ComboBoxMode[iSheet].Text;
										break;
									case ENUM_PARAMETER.ENUM_P107_F:
										sw.Write(strForCsv(m_ConstString_P107_F));
										pComboBoxText = this.m_ComboBoxUsedFreqCh[iSheet].Text;
										break;
									case ENUM_PARAMETER.ENUM_P107_C1:
										sw.Write(strForCsv(m_ConstString_P107_C1));
										pComboBoxText = this.m_ComboBoxUsedFreq[iSheet, 0].Text;
										break;
									case ENUM_PARAMETER.ENUM_P108:
										sw.Write(strForCsv(m_ConstString_P108));
										iRowNumber = m_iRowOutputErec;
										break;
									case ENUM_PARAMETER.ENUM_P109:
										sw.Write(strForCsv(m_ConstString_P109));
										pComboBoxText = this.m_ComboBoxMaxRelay[iSheet].Text;
										break;
									case ENUM_PARAMETER.ENUM_P110:
										sw.Write(strForCsv(m_ConstString_P110));
										iRowNumber = m_iRowErrorData;
										break;
									case ENUM_PARAMETER.ENUM_P111:
										sw.Write(strForCsv(m_ConstString_P111));
										iRowNumber = m_iRowErrorTimeout;
										break;
									case ENUM_PARAMETER.ENUM_P112:
										sw.Write(strForCsv(m_ConstString_P112));
										break;
									case ENUM_PARAMETER.ENUM_P113:
										sw.Write(strForCsv(m_ConstString_P113));
										break;
									
									case ENUM_PARAMETER.ENUM_P114:
										sw.Write(strForCsv(m_ConstString_P114));
										// P114 writes a code instead of the combo text:
										// m_strLegacyType2 gives 1, m_strSensorType gives 3,
										// m_strSensorType2 gives 2, and any other text gives 0.
										// Because pComboBoxText is then never empty, the same code
										// fills every column.
										if(m_comboBoxSystemType[iSheet].Text==m_strLegacyType2)
										{
											pComboBoxText="1";
										}
										else if(m_comboBoxSystemType[iSheet].Text==m_strSensorType)
										{
											pComboBoxText="3";
										}
										else if(m_comboBoxSystemType[iSheet].Text==m_strSensorType2)
										{
											pComboBoxText="2";
										}
										else
										{
											pComboBoxText="0";
										}
										break;
									case ENUM_PARAMETER.ENUM_P115:
										sw.Write(strForCsv(m_ConstString_P115));
										break;
									case ENUM_PARAMETER.ENUM_P116:
										sw.Write(strForCsv(m_ConstString_P116));
										break;
									case ENUM_PARAMETER.ENUM_P117:
										sw.Write(strForCsv(m_ConstString_P117));
										break;
									case ENUM_PARAMETER.ENUM_P121_Ad12:
									case ENUM_PARAMETER.ENUM_P121_Ad34:
									case ENUM_PARAMETER.ENUM_P121_Ad56:

									string[]	pParam121Ad = {m_ConstString_P121_Ad12,m_ConstString_P121_Ad34,m_ConstString_P121_Ad56};

										// The index is the distance from ENUM_P121_Ad12. The
										// three Ad members must therefore be consecutive, so the
										// index stays within 0..2.
										sw.Write(strForCsv(pParam121Ad[ecount - ENUM_PARAMETER.ENUM_P121_Ad12]));
										break;

									case ENUM_PARAMETER.ENUM_P122_iP1:
									case ENUM_PARAMETER.ENUM_P122_iP2:
									case ENUM_PARAMETER.ENUM_P122_iP3:
									case ENUM_PARAMETER.ENUM_P122_iP4:
									case ENUM_PARAMETER.ENUM_P122_Pt:

									string[]	pParam122iP = {m_ConstString_P122_iP1,m_ConstString_P122_iP2,m_ConstString_P122_iP3,m_ConstString_P122_iP4,m_ConstString_P122_Pt};
									
										// The same rule applies here. ENUM_P122_iP1..ENUM_P122_Pt
										// must be consecutive, which gives indexes 0..4.
										sw.Write(strForCsv(pParam122iP[ecount - ENUM_PARAMETER.ENUM_P122_iP1]));
										break;
									
									case ENUM_PARAMETER.ENUM_P123_Sb1:
									case ENUM_PARAMETER.ENUM_P123_Sb2:
									case ENUM_PARAMETER.ENUM_P123_Sb3:
									case ENUM_PARAMETER.ENUM_P123_Sb4:

									string[]	pParam123iP = {m_ConstString_P123_Sb1,m_ConstString_P123_Sb2,m_ConstString_P123_Sb3,m_ConstString_P123_Sb4};
									
										// ENUM_P123_Sb1..Sb4 must be consecutive, which gives
										// indexes 0..3.
										sw.Write(strForCsv(pParam123iP[ecount - ENUM_PARAMETER.ENUM_P123_Sb1]));
										break;

									case ENUM_PARAMETER.ENUM_P131:
										sw.Write(strForCsv(m_ConstString_P131));
										break;
									case ENUM_PARAMETER.ENUM_P132:
										sw.Write(strForCsv(m_ConstString_P132));
										break;
									case ENUM_PARAMETER.ENUM_P132_PL2:
										sw.Write(strForCsv(m_ConstString_P132_PL2));
										break;
									case ENUM_PARAMETER.ENUM_PL1:
										sw.Write(strForCsv(m_ConstString_PL1));
										break;
									case ENUM_PARAMETER.ENUM_PL2:
										sw.Write(strForCsv(m_ConstString_PL2));
										break;

									case ENUM_PARAMETER.ENUM_P198:
										sw.Write(strForCsv(m_ConstString_P198));
										break;
									case ENUM_PARAMETER.ENUM_P199:
										sw.Write(strForCsv(m_ConstString_P199));
										iRowNumber = m_iRowNumber;
										break;
									case ENUM_PARAMETER.ENUM_SC02_Lv_T:
									case ENUM_PARAMETER.ENUM_SC02_Lv_n:
									case ENUM_PARAMETER.ENUM_SC02_Sn_A:
									case ENUM_PARAMETER.ENUM_SC02_Ti_U:
									case ENUM_PARAMETER.ENUM_SC02_Sn_T: 
									case ENUM_PARAMETER.ENUM_SC02_Sn_n:
										// These labels come from m_strParameterList indexed by the
										// enum's integer value, so that list must have an entry at
										// each such index.
										sw.Write(strForCsv(m_strParameterList[(int)ecount]));
										iRowNumber = m_iRowNumber;
										break;
									case ENUM_PARAMETER.ENUM_WRITTEN_TIME:
										// The written-time row takes its label the same way but
										// reads its values from grid row m_iRowWrittenTimer.
										sw.Write(strForCsv(m_strParameterList[(int)ecount]));
										iRowNumber = m_iRowWrittenTimer;
										break;
									case ENUM_PARAMETER.ENUM_PSENSORNAME:
                                        sw.Write(strForCsv(m_strParameterList[(int)ecount]));
                                        break;
                                    default:
										// Any enum value without its own case takes its label from
										// m_strParameterList and leaves iRowNumber at 0, so its
										// cells come from the parent and child switches below.
										sw.Write(strForCsv(m_strParameterList[(int)ecount]));
										break;

								} // switch(ecount)

								// こどもの数だけループ
								for (int iColumn = 0; iColumn < m_iMaxChildNumber; iColumn++)
								{
									// Non-empty combo text takes priority over every other source.
									// An empty combo text falls through to the iRowNumber checks,
									// which for these rows lands in the 0 branch.
									if (pComboBoxText.Length != 0)
									{
										sw.Write(strForCsv(pComboBoxText));
										continue;
									}

									// For rows with no grid row, column 0 is the parent and uses
									// the first switch, while columns 1 and up are children and
									// use the second. Both branches end with continue, which skips
									// the generic grid read further down.
									if (0 == iRowNumber)
									{

										// 親の場合
										if (iColumn == 0)
										{
											switch (ecount)
											{
												case ENUM_PARAMETER.ENUM_PSTART: sw.Write(strForCsv("Parent")); break;
												// P104 reads the grid even though the label switch
												// set no row for it: the parent here, and each child
												// in its own switch, read row m_iRowMaxPreset in
												// their own column.
												case ENUM_PARAMETER.ENUM_P104: vNullCheckAndWrite(m_DataGridView[iSheet][iColumn, m_iRowMaxPreset].Value, sw); break;

												case ENUM_PARAMETER.ENUM_P121_Ad12:
												case ENUM_PARAMETER.ENUM_P121_Ad34:
												case ENUM_PARAMETER.ENUM_P121_Ad56:
													// The offset from ENUM_P121_Ad12, 0 to 2, is the
													// same offset used for the label above and selects
													// the second index of m_usP121_Ad. The P122 and P123
													// cases below use their own first member in the same
													// way.
													sw.Write(strForCsv(m_usP121_Ad[iSheet, ecount - ENUM_PARAMETER.ENUM_P121_Ad12].ToString())); break;
												case ENUM_PARAMETER.ENUM_P122_iP1:
												case ENUM_PARAMETER.ENUM_P122_iP2:
												case ENUM_PARAMETER.ENUM_P122_iP3:
												case ENUM_PARAMETER.ENUM_P122_iP4:
													sw.Write(strForCsv(m_strSelfIPAddress[iSheet, ecount - ENUM_PARAMETER.ENUM_P122_iP1])); break;

												case ENUM_PARAMETER.ENUM_P122_Pt:
													sw.Write(strForCsv(m_strSelfPortNumber[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P123_Sb1:
												case ENUM_PARAMETER.ENUM_P123_Sb2:
												case ENUM_PARAMETER.ENUM_P123_Sb3:
												case ENUM_PARAMETER.ENUM_P123_Sb4:
													sw.Write(strForCsv(m_strSubnetMask[iSheet, ecount - ENUM_PARAMETER.ENUM_P123_Sb1])); break;

												case ENUM_PARAMETER.ENUM_P198: sw.Write(strForCsv(m_usP198[iSheet].ToString())); break;
												
												case ENUM_PARAMETER.ENUM_P398: sw.Write(strForCsv(m_usP398[iSheet].ToString())); break;
												case ENUM_PARAMETER.ENUM_P399: sw.Write(strForCsv(m_NumericUpDownFreqGroup[iSheet].Value.ToString())); break;

												// The partner address is spread over four rows, one
												// for each P401 member, taking the second index of
												// m_strPartnerIPAddress from 0 to 3.
												case ENUM_PARAMETER.ENUM_P401_iP1: sw.Write(strForCsv(m_strPartnerIPAddress[iSheet, 0])); break;
												case ENUM_PARAMETER.ENUM_P401_iP2: sw.Write(strForCsv(m_strPartnerIPAddress[iSheet, 1])); break;
												case ENUM_PARAMETER.ENUM_P401_iP3: sw.Write(strForCsv(m_strPartnerIPAddress[iSheet, 2])); break;
												case ENUM_PARAMETER.ENUM_P401_iP4: sw.Write(strForCsv(m_strPartnerIPAddress[iSheet, 3])); break;
												case ENUM_PARAMETER.ENUM_P401_Pt: sw.Write(strForCsv(m_strPartnerPortNumber[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P402: sw.Write(strForCsv(m_strNetworkNumber[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P403: sw.Write(strForCsv(m_strPCNumber[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P404: sw.Write(strForCsv(m_strRequestIONumber[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P405: sw.Write(strForCsv(m_strRequestUnitNumber[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P406: sw.Write(strForCsv(m_strCPUManageTimer[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P407_dv: sw.Write(strForCsv(m_strBitInputKind[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P407_st: sw.Write(strForCsv(m_strBitInputNo[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P408_dv: sw.Write(strForCsv(m_strBitOutputKind[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P408_st: sw.Write(strForCsv(m_strBitOutputNo[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P409_dv: sw.Write(strForCsv(m_strWordInputKind[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P409_st: sw.Write(strForCsv(m_strWordInputNo[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P410_dv: sw.Write(strForCsv(m_strWordOutputKind[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P410_st: sw.Write(strForCsv(m_strWordOutputNo[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P411: sw.Write(strForCsv(m_strEthernetTimeOut[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P412: sw.Write(strForCsv(m_strProtocol[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P413_dv: sw.Write(strForCsv(m_strRouteOutputKind[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P413_st: sw.Write(strForCsv(m_strRouteOutputNo[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P414_dv: sw.Write(strForCsv(m_strSystemRegionOutputKind[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P414_st: sw.Write(strForCsv(m_strSystemRegionOutputNo[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P415_dv: sw.Write(strForCsv(m_strSystemRegionInputKind[iSheet])); break;
												case ENUM_PARAMETER.ENUM_P415_st: sw.Write(strForCsv(m_strSystemRegionInputNo[iSheet])); break;
                                            default:

													if ((ENUM_PARAMETER.ENUM_P38_Id <= ecount) && (ecount <= ENUM_PARAMETER.ENUM_P797_AD))
													{
														// The range from P38_Id to P797_AD is a run of
														// blocks of 19 rows, one block per
														// site, with sites numbered from 1. For example, if
														// ecount were P38_Id +
														// 20, iSiteNum would be 2. iParamRow would be ecount
														// - 19, which is P39_Id1, the second row of the
														// first block.
														int iSiteNum = (ecount - ENUM_PARAMETER.ENUM_P38_Id) / 19 + 1;
														int iParamRow = (int)ecount - (iSiteNum - 1) * 19;

														switch (iParamRow)
														{
															// Sites are numbered from 1, and site n's values are
															// read from grid column n, so column 0, the parent's
															// own column, is never read in this block.
															case (int)ENUM_PARAMETER.ENUM_P38_Id  : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowMaxPreset].Value, sw); break;
															case (int)ENUM_PARAMETER.ENUM_P39_Id1 :

																// Writes the first four characters of the site code,
																// or the whole code if it has four or fewer; a null
																// cell gives an empty value. For example, ABCD1234
																// gives ABCD.
																string pValue1 = "";
																
																if (m_DataGridView[iSheet][iSiteNum, m_iRowSiteCode].Value != null)
																{
																	pValue1 = m_DataGridView[iSheet][iSiteNum, m_iRowSiteCode].Value.ToString();
																	if(pValue1.Length > 4)
																	{
																		pValue1 = pValue1.Substring (0,4);	
																	}
																}
																vNullCheckAndWrite(pValue1, sw);
																break;
															case (int)ENUM_PARAMETER.ENUM_P40_Id2 :

																// For a code of eight or more characters, writes
																// characters 4 to 7, so ABCD1234 gives 1234.
																string pValue2 = "";
															
																if (m_DataGridView[iSheet][iSiteNum, m_iRowSiteCode].Value != null)
																{
																	pValue2 = m_DataGridView[iSheet][iSiteNum, m_iRowSiteCode].Value.ToString();
																	if(pValue2.Length >= 8)
																	{
																		pValue2 = pValue2.Substring (4,4);	
																	}
																}
																vNullCheckAndWrite(pValue2, sw);
																break;
															case (int)ENUM_PARAMETER.ENUM_P41_SN  : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowSiteName].Value, sw); break;
															case (int)ENUM_PARAMETER.ENUM_P42_w   : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowWordNumber].Value, sw); break;
															// Relay entries d1 to d5 come from
															// m_strRelay15Number, using the site number as the
															// second index and 0 to 4 as the third.
															case (int)ENUM_PARAMETER.ENUM_P44_d1  : sw.Write(strForCsv(m_strRelay15Number[iSheet,iSiteNum,0])); break;
															case (int)ENUM_PARAMETER.ENUM_P45_d2  : sw.Write(strForCsv(m_strRelay15Number[iSheet,iSiteNum,1])); break;
															case (int)ENUM_PARAMETER.ENUM_P46_d3  : sw.Write(strForCsv(m_strRelay15Number[iSheet,iSiteNum,2])); break;
															case (int)ENUM_PARAMETER.ENUM_P47_d4  : sw.Write(strForCsv(m_strRelay15Number[iSheet,iSiteNum,3])); break;
															case (int)ENUM_PARAMETER.ENUM_P48_d5  : sw.Write(strForCsv(m_strRelay15Number[iSheet,iSiteNum,4])); break;
															// Compares the maintenance cell's text with the
															// RELAY_STATION resource text. A match writes that
															// text and anything else writes NORMAL_STATION, so
															// this row only ever holds one of those two values.
															case (int)ENUM_PARAMETER.ENUM_P43_e   :
                                                                string pMainte1 = m_DataGridView[iSheet][iSiteNum, m_iRowMainte].Value.ToString();
                                                                if (pMainte1.CompareTo(ResourcesDat.Instance.GetResource("RELAY_STATION")) == 0)
																{
																	vNullCheckAndWrite(ResourcesDat.Instance.GetResource("RELAY_STATION"), sw);
																}
																else
																{
																	vNullCheckAndWrite(ResourcesDat.Instance.GetResource("NORMAL_STATION"), sw);
																}
																break;
															// Follows the same pattern as P43_e, choosing
															// between RESERVED_STATION and USING_STATIONS.
															case (int)ENUM_PARAMETER.ENUM_P49_r        :
                                                                string pMainte2 = m_DataGridView[iSheet][iSiteNum, m_iRowMainte].Value.ToString();
                                                                if (pMainte2.CompareTo(ResourcesDat.Instance.GetResource("RESERVED_STATION")) == 0)

																{
																	vNullCheckAndWrite(ResourcesDat.Instance.GetResource("RESERVED_STATION"), sw);
																}
																else
																{
																	vNullCheckAndWrite(ResourcesDat.Instance.GetResource("USING_STATIONS"), sw);
																}
																break;
															case (int)ENUM_PARAMETER.ENUM_P50_rT       : sw.Write(strForCsv(m_usP2nn_rT[iSheet,iSiteNum].ToString())); break;
															case (int)ENUM_PARAMETER.ENUM_P51_rU       : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowSendInterval].Value, sw); break;
															case (int)ENUM_PARAMETER.ENUM_P52_aI       : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowChildType].Value, sw); break;
															case (int)ENUM_PARAMETER.ENUM_P53_rA       : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowTempOffset].Value, sw); break;
															case (int)ENUM_PARAMETER.ENUM_P54_rH       : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowHumidOffset].Value, sw); break;
															case (int)ENUM_PARAMETER.ENUM_P55_AI1      : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowOffset3].Value, sw); break;
															case (int)ENUM_PARAMETER.ENUM_P56_AI2      : vNullCheckAndWrite(m_DataGridView[iSheet][iSiteNum, m_iRowOffset4].Value, sw); break;
															// Positions in a site block that have no case here
															// are written as NOT_USE, so the row still has one
															// cell per column.
															default: sw.Write(strForCsv("NOT_USE")); break;
														}
													}
													else
													{
													// A parent cell for any parameter not listed above
													// and outside the site blocks is written as NOT_USE.
													sw.Write(strForCsv("NOT_USE"));
													}

													break;
											} // switch(ecount)

											continue;
											
										}
										else // 子の場合
										{
											// For child columns, iColumn is both the number in the
											// Child label and the grid column that the cases below
											// read.
											switch (ecount)
											{
												case ENUM_PARAMETER.ENUM_PSTART: 
													// For example, iColumn 3 writes Child3.
													sw.Write(strForCsv("Child" + iColumn.ToString()));
													break;
												case ENUM_PARAMETER.ENUM_P104: vNullCheckAndWrite(m_DataGridView[iSheet][iColumn, m_iRowMaxPreset].Value, sw); break;
												case ENUM_PARAMETER.ENUM_P112: vNullCheckAndWrite(m_DataGridView[iSheet][iColumn, m_iRowErrorOutput].Value, sw); break;
												// Uses the same comparison as the parent's P43_e,
												// choosing between RELAY_ONLY_STATION and
												// NORMAL_STATION.
												case ENUM_PARAMETER.ENUM_P113:
                                                    string pMainte3 = m_DataGridView[iSheet][iColumn, m_iRowMainte].Value.ToString();
                                                    if (pMainte3.CompareTo(ResourcesDat.Instance.GetResource("RELAY_ONLY_STATION")) == 0)
													{
														vNullCheckAndWrite(ResourcesDat.Instance.GetResource("RELAY_ONLY_STATION"), sw);
													}
													else
													{
														vNullCheckAndWrite(ResourcesDat.Instance.GetResource("NORMAL_STATION"), sw);
													}
													break;
												case ENUM_PARAMETER.ENUM_P115: vNullCheckAndWrite(m_DataGridView[iSheet][iColumn, m_iRowSendInterval].Value, sw); break;
												case ENUM_PARAMETER.ENUM_P117: vNullCheckAndWrite(m_DataGridView[iSheet][iColumn, m_iRowIODelay].Value, sw); break;												
												// These child values come from string arrays indexed
												// by sheet and column rather than from the grid.
												case ENUM_PARAMETER.ENUM_P131: vNullCheckAndWrite(m_strConfigPurseCount[iSheet,iColumn], sw); break;
												case ENUM_PARAMETER.ENUM_P132: vNullCheckAndWrite(m_strCountColumn[iSheet,iColumn], sw); break;
												case ENUM_PARAMETER.ENUM_PL1: vNullCheckAndWrite(m_strInitialValue[iSheet,iColumn], sw); break;
												case ENUM_PARAMETER.ENUM_P132_PL2: vNullCheckAndWrite(m_strCountColumn2[iSheet,iColumn], sw); break;
												case ENUM_PARAMETER.ENUM_PL2: vNullCheckAndWrite(m_strInitialValue2[iSheet,iColumn], sw); break;
												case ENUM_PARAMETER.ENUM_P510: vNullCheckAndWrite(m_strIncreaseNumber[iSheet,iColumn], sw); break;
												// Every child repeats the parent's site code from
												// grid column 0, not its own column. For ABCD1234,
												// id1 writes ABCD and id2 writes 1234; a code
												// shorter than eight characters, or a null cell,
												// gives an empty cell.
												case ENUM_PARAMETER.ENUM_P201_id1:
                                                    string pValue3 = "";
													if (m_DataGridView[iSheet][0, m_iRowSiteCode].Value != null)
													{
														if(m_DataGridView[iSheet][0, m_iRowSiteCode].Value.ToString().Length >= 8)
														{
															pValue3 = m_DataGridView[iSheet][0, m_iRowSiteCode].Value.ToString().Substring (0,4);
														}
													}
													sw.Write(strForCsv(pValue3)); break;
												
												case ENUM_PARAMETER.ENUM_P201_id2:
													string pValue4 = "";
													if (m_DataGridView[iSheet][0, m_iRowSiteCode].Value != null)
													{
														if(m_DataGridView[iSheet][0, m_iRowSiteCode].Value.ToString().Length >= 8)
														{
															pValue4 = m_DataGridView[iSheet][0, m_iRowSiteCode].Value.ToString().Substring (4,4);
														}
													}
													sw.Write(strForCsv(pValue4)); break;

                                                default:

													if( (ENUM_PARAMETER.ENUM_P826_vEnb0 <= ecount) && (ecount <= ENUM_PARAMETER.ENUM_P1009_vMin) )
													{
														// The range from P826_vEnb0 to P1009_vMin is a run
														// of blocks of 23 rows, one block per
														// setup, with setups numbered from 0. For example,
														// if ecount were
														// P826_vEnb0 + 25, iSetupNum would be 1. iParamNum
														// would be ecount - 23, which is P826_vEnb0 + 2, the
														// P828_vCol0 case.
														int iSetupNum = (ecount - ENUM_PARAMETER.ENUM_P826_vEnb0) / 23;
														int iParamNum = (int)ecount - (iSetupNum)*23;

														switch (iParamNum)
														{
															case (int)ENUM_PARAMETER.ENUM_P826_vEnb0:
																// Convert.ToInt32 turns a null entry into 0 and
																// throws on text that is not an integer, which ends
																// the save through the catch below. Setups numbered
																// below the count write their stored enable value
																// and the rest write UNREGISTERED; a count of 2, for
																// example, fills setups 0 and 1 and marks setup 2
																// unregistered.
																int detailNum2 = Convert.ToInt32(m_strIncreaseNumber[iSheet, iColumn]);
																if (iSetupNum < detailNum2)
																{
																	vNullCheckAndWrite(m_strIncreaseDetail[iSheet, iColumn, iSetupNum, 0], sw);
																}
																else
																{
																	vNullCheckAndWrite(ResourcesDat.Instance.GetResource("UNREGISTERED"), sw);
																}
																break;
															// Bank and column are fields 1 and 2 of the setup's
															// detail. They are written whether or not the setup
															// counts as registered.
															case (int)ENUM_PARAMETER.ENUM_P827_vBank0: vNullCheckAndWrite(m_strIncreaseDetail[iSheet, iColumn, iSetupNum, 1], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P828_vCol0: vNullCheckAndWrite(m_strIncreaseDetail[iSheet, iColumn, iSetupNum, 2], sw); break;

															// m_strADSetting is indexed by setup, then by AD
															// group 0 to 3, taken from the last digit of the
															// name, then by field 0 to 3 for AD1, AD2, B and E.
															// The DO entries below use field 4 of the same
															// group.
															case (int)ENUM_PARAMETER.ENUM_P829_AD10: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 0, 0], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P830_AD20: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 0, 1], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P831_B10: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 0, 2], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P832_E10: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 0, 3], sw); break;

															case (int)ENUM_PARAMETER.ENUM_P834_AD11: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 1, 0], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P835_AD21: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 1, 1], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P836_B11: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 1, 2], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P837_E11: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 1, 3], sw); break;

															case (int)ENUM_PARAMETER.ENUM_P839_AD12: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 2, 0], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P840_AD22: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 2, 1], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P841_B12: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 2, 2], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P842_E12: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 2, 3], sw); break;

															case (int)ENUM_PARAMETER.ENUM_P844_AD13: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 3, 0], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P845_AD23: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 3, 1], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P846_B13: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 3, 2], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P847_E13: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 3, 3], sw); break;

															case (int)ENUM_PARAMETER.ENUM_P833_DO1: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 0, 4], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P838_DO2: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 1, 4], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P843_DO3: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 2, 4], sw); break;
															case (int)ENUM_PARAMETER.ENUM_P848_DO4: vNullCheckAndWrite(m_strADSetting[iSheet, iColumn, iSetupNum, 3, 4], sw); break;

															default: 
																break;
														}
													}
													else
													{
													// A child cell for any parameter not listed above
													// and outside the setup blocks is written as
													// NOT_USE.
													sw.Write(strForCsv("NOT_USE"));
													}

													break;
											} // switch (ecount)

											continue;
										}
									} // if(0 == iRowNumber)

									// m_iRowNumber marks rows whose values live in arrays rather
									// than in the grid; P199 and SC02 read those arrays by sheet
									// and column.
									if (m_iRowNumber == iRowNumber)
									{
										switch (ecount)
										{
											case ENUM_PARAMETER.ENUM_P199: sw.Write(strForCsv(m_usP199[iSheet,iColumn].ToString())); break;
											case ENUM_PARAMETER.ENUM_SC02_Lv_T:
											case ENUM_PARAMETER.ENUM_SC02_Lv_n:
											case ENUM_PARAMETER.ENUM_SC02_Sn_A:
											case ENUM_PARAMETER.ENUM_SC02_Ti_U:
											case ENUM_PARAMETER.ENUM_SC02_Sn_T:
											case ENUM_PARAMETER.ENUM_SC02_Sn_n:
												// The SC02 arrays are indexed by their distance from
												// ENUM_SC02_Lv_T, as vStoreToGUI reads them, so these
												// members must stay consecutive and in order.
												sw.Write(strForCsv(m_usSC02[iSheet,iColumn,(int)ecount - (int)ENUM_PARAMETER.ENUM_SC02_Lv_T].ToString())); 
												break;
											default: break;
										}

										continue;
									}


									// 値はNULLか?
									if (m_DataGridView[iSheet][iColumn, iRowNumber].Value == null)
									{
										// A null grid value still produces an empty cell, so every
										// row keeps one cell per column.
										sw.Write(strForCsv(""));
									}
									else
									{
										switch (ecount)
										{
											// For ABCDEF, id1 writes ABCD and id2 writes EF. For
											// ABC, id1 writes ABC and id2 writes an empty cell.
											case ENUM_PARAMETER.ENUM_P102_id1:
												if(m_DataGridView[iSheet][iColumn, iRowNumber].Value.ToString().Length > 0)
												{
													// The code is split into two halves of up to four characters; a shorter code
													// fills the first half before the second, so opening the file joins it again.
													string pTemp = m_DataGridView[iSheet][iColumn, iRowNumber].Value.ToString();
													pTemp = pTemp.Substring (0, Math.Min(4, pTemp.Length));
													sw.Write(strForCsv(pTemp)); break;
												}
												else
												{
													sw.Write(strForCsv("")); break;
												}
												
											case ENUM_PARAMETER.ENUM_P102_id2:
												if(m_DataGridView[iSheet][iColumn, iRowNumber].Value.ToString().Length > 0)
												{
													string pTemp = m_DataGridView[iSheet][iColumn, iRowNumber].Value.ToString();
													pTemp = (pTemp.Length > 4) ? pTemp.Substring (4, Math.Min(4, pTemp.Length - 4)) : "";
													sw.Write(strForCsv(pTemp)); break;
												}
												else
												{
													sw.Write(strForCsv("")); break;
												}
											
											case ENUM_PARAMETER.ENUM_PSENSORNAME:
												string pTemp2 = m_DataGridView[iSheet][iColumn, iRowNumber].Value.ToString();
												pTemp2 = pTemp2.Replace(",","，");//サイト名にカンマが入っている場合はこれに置き換え
												pTemp2 = pTemp2.Replace("\"","”");//サイト名にダブルクォートが入っている場合はこれに置き換え
												sw.Write(strForCsv(pTemp2));
												break;
											// Every other grid row writes the cell's text
											// unchanged.
											default: sw.Write(strForCsv(m_DataGridView[iSheet][iColumn, iRowNumber].Value.ToString())); break;
										}
									}
								}

								// Ends the row only after the label cell and all
								// m_iMaxChildNumber unit cells have been written.
								sw.Write("\r\n");
							}
						}

						// A blank line separates the parameter rows from the closing row of column
						// names.
						sw.Write("\r\n");

						sw.Write(strForCsv("SheetName=" + this.tabControl1.TabPages[0].Text));
						sw.Write(strForCsv("Parent"));
						// The closing row repeats the sheet name and the column names of the first
						// row: Parent, then Child1 to Child(m_iMaxChildNumber - 1). With
						// m_iMaxChildNumber 3 it reads Parent, Child1, Child2, and no line break
						// follows it.
						for (int iColumn = 1; iColumn < m_iMaxChildNumber; iColumn++)
						{
							sw.Write(strForCsv("Child" + iColumn.ToString()));
						}

					}

					// Called after the using block has flushed and closed the writer, so
					// vAddMD5AndTimeStamp works on the finished file; in masked mode that file is
					// the temporary one.
					vAddMD5AndTimeStamp(fd.FileName);

					// After a successful write, the window title is set back to m_TitleString.
					this.Text = m_TitleString;

					// Only the interactive save shows the completion message and clears
					// m_bAppCommited; the masked save leaves that flag as it was.
					if (false == bMsgMask)
					{
						MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_13"), m_DialogCommonTitle , MessageBoxButtons.OK , MessageBoxIcon.Information);
						m_bAppCommited = false;
					}

					bIsOk = true;
				} 
				catch (Exception e1) 
				{
					// On failure, the interactive save shows the exception's own message while the
					// masked save shows the fixed MESSAGE_14 text. In both cases bIsOk stays
					// false, and anything already written stays in the file.
					if (false == bMsgMask)
					{
						MessageBox.Show(e1.Message, m_DialogCommonTitle, MessageBoxButtons.OK , MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_14"),m_DialogCommonTitle , MessageBoxButtons.OK , MessageBoxIcon.Error);
					}
				}
			}

			return bIsOk;
		}
    }
}
