/*
 * Sets up the configuration window when the form loads. The title comes from the assembly's
 * product version. Then each group index i of m_ComboBoxGroupNumber gets its own set of controls
 * and a DataGridView in which column 0 is the master station, each later column is a slave
 * station, and each row is a setting or an action button. Every group's controls are moved onto
 * group 0's positions and sizes, given fixed choice lists and defaults, and matched to serial
 * devices, and the group's per-station backing arrays are reset. Display strings come from
 * ResourcesDat.Instance.GetResource. After the loop the method sizes the tabs, calls
 * vbutton1_Click(true), clears m_bAppCommited and starts a 5-second timer that calls
 * OnTick_FormsTimer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Collections.Generic;
using System.Threading;
using System.Linq.Expressions;
using System.Management;

namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        /** @fn void Form1_Load(object sender, System.EventArgs e)
         *  @brief フォームロード時の処理
         */
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Get release version
            System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            m_TitleString = ResourcesDat.Instance.GetResource("SWL90_UTILITY_VERSION")
            + info.ProductMajorPart.ToString()
                   + "." + info.ProductMinorPart.ToString()
                   + "." + info.ProductPrivatePart.ToString();

            // The same title string is kept in m_DialogCommonTitle and shown as the form caption.
            m_DialogCommonTitle = m_TitleString;
            this.Text = m_TitleString;
            string[] strArray;

            // Holds one entry per station column, master included. Each group reuses it, first for
            // the station-name row and later for the timeout row, and each use fills every slot
            // before SetValues reads it.
            strArray = new string[m_iMaxChildNumber];

            string[] asPortList = SerialPort.GetPortNames(); // アクティブなシリアルポート名の配列を得る

            // The order of this array is the order of choices in every system type combo: legacy
            // first, then the two sensor types.
            strTypeSelection = new string[] { m_strLegacyType, m_strSensorType2, m_strSensorType };

            // Moves four labels onto label12's position so that they overlap it exactly.
            this.label13.Location = this.label23.Location = this.label33.Location = this.label43.Location = this.label12.Location;

            // Runs once per group. The group count is the length of m_ComboBoxGroupNumber, so
            // every per-group control and data array indexed by i must be at least that long or
            // the loop throws IndexOutOfRangeException.
            for ( int i = 0; i < m_ComboBoxGroupNumber.Length; i++ )
            {
                m_strSC05[i] = "0";
                m_labelSystemType[i].Visible = false;
                m_comboBoxSystemType[i].Visible = false;
                // Group 0's controls act as the layout template: each group's control takes group
                // 0's position, size or text. Changing group 0 in the designer therefore moves all
                // groups, and for i = 0 these lines assign a control's values to itself without
                // changing anything.
                m_labelSystemType[i].Location = m_labelSystemType[0].Location;
                m_labelSystemType[i].Text = m_labelSystemType[0].Text;
                m_comboBoxSystemType[i].Location = m_comboBoxSystemType[0].Location;
                m_comboBoxSystemType[i].Size = m_comboBoxSystemType[0].Size;
                // The items are cleared before AddRange, so the list holds exactly the three type
                // strings even if the designer already put items there.
                m_comboBoxSystemType[i].Items.Clear();
                m_comboBoxSystemType[i].Items.AddRange( strTypeSelection );

                m_LabelChildNum[i].Location = m_LabelChildNum[0].Location;
                m_NumericUpDownFreqGroup[i].Location = m_NumericUpDownFreqGroup[0].Location;

                //初期値はレガシィ形式
                m_comboBoxSystemType[i].Text = m_strLegacyType;

                m_labelRetryCount[i].Location = m_labelRetryCount[0].Location;
                m_numericUpDownRetryCount[i].Location = m_numericUpDownRetryCount[0].Location;
                m_numericUpDownRetryCount[i].Size = m_numericUpDownRetryCount[0].Size;
                // The retry and connect controls start hidden here, and the visibility block
                // further down sets their final state.
                m_numericUpDownRetryCount[i].Visible = false;
                m_labelRetryCount[i].Visible = false;
                m_labelConnectCount[i].Location = m_labelConnectCount[0].Location;
                m_labelConnectCount[i].Visible = false;
                m_numericUpDownConnectCount[i].Location = m_numericUpDownConnectCount[0].Location;
                m_numericUpDownConnectCount[i].Size = m_numericUpDownConnectCount[0].Size;
                m_numericUpDownConnectCount[i].Visible = false;
                // The child and router offset labels and spinners copy their location, and the
                // spinners also their size, from group 0.
                m_labelChildTemparatureOffset[i].Location = m_labelChildTemparatureOffset[0].Location;
                m_numericUpDownTemparatureOffset[i].Location = m_numericUpDownTemparatureOffset[0].Location;
                m_numericUpDownTemparatureOffset[i].Size = m_numericUpDownTemparatureOffset[0].Size;
                m_labelChildHumidityOffset[i].Location = m_labelChildHumidityOffset[0].Location;
                m_numericUpDownHumidityOffset[i].Location = m_numericUpDownHumidityOffset[0].Location;
                m_numericUpDownHumidityOffset[i].Size = m_numericUpDownHumidityOffset[0].Size;
                m_labelRouterTemparatureOffset[i].Location = m_labelRouterTemparatureOffset[0].Location;
                m_numericUpDownRouterTemparatureOffset[i].Location = m_numericUpDownRouterTemparatureOffset[0].Location;
                m_numericUpDownRouterTemparatureOffset[i].Size = m_numericUpDownRouterTemparatureOffset[0].Size;
                m_labelRouterHumidityOffset[i].Location = m_labelRouterHumidityOffset[0].Location;
                m_numericUpDownRouterHumidityOffset[i].Location = m_numericUpDownRouterHumidityOffset[0].Location;
                m_numericUpDownRouterHumidityOffset[i].Size = m_numericUpDownRouterHumidityOffset[0].Size;

                // m_ComboBoxUsedFreq is two-dimensional: the first index is the group, and the
                // second picks one of three channel combos. All three are aligned with group 0's.
                m_ComboBoxUsedFreq[i, 0].Location = m_ComboBoxUsedFreq[0, 0].Location;
                m_ComboBoxUsedFreq[i, 0].Size = m_ComboBoxUsedFreq[0, 0].Size;
                m_ComboBoxUsedFreq[i, 0].Location = m_ComboBoxUsedFreq[0, 0].Location;
                m_ComboBoxUsedFreq[i, 1].Location = m_ComboBoxUsedFreq[0, 1].Location;
                m_ComboBoxUsedFreq[i, 2].Location = m_ComboBoxUsedFreq[0, 2].Location;

                // Only the first channel combo gets its item list here. The second and third keep
                // their existing items, and the SelectedIndex 0 assignments below need each of
                // them to hold at least one item.
                m_ComboBoxUsedFreq[i, 0].Items.Clear();
                // Channel n is 2.405 GHz + (n-1) × 5 MHz, so channel 10 is 2.450 GHz.
                strChannelArray = new string[15]
                {
                    "1  (2.405GHz)",
                    "2  (2.410GHz)",
                    "3  (2.415GHz)",
                    "4  (2.420GHz)",
                    "5  (2.425GHz)",
                    "6  (2.430GHz)",
                    "7  (2.435GHz)",
                    "8  (2.440GHz)",
                    "9  (2.445GHz)",
                    "10 (2.450GHz)",
                    "11 (2.455GHz)",
                    "12 (2.460GHz)",
                    "13 (2.465GHz)",
                    "14 (2.470GHz)",
                    "15 (2.475GHz)"
                };
                // There are fifteen entries, so valid SelectedIndex values run from 0 to 14, and
                // index 0 is channel 1 at 2.405 GHz.
                m_ComboBoxUsedFreq[i, 0].Items.AddRange( strChannelArray );
                m_ComboBoxUsedFreq[i, 0].SelectedIndex = 0;
                // The max-relay combo is only aligned here. Its item list is rebuilt at the end of
                // this pass.
                m_ComboBoxMaxRelay[i].Location = m_ComboBoxMaxRelay[0].Location;

                m_LabelUsedFreq[i, 0].Location = m_LabelUsedFreq[0, 0].Location;
                m_LabelUsedFreq[i, 1].Location = m_LabelUsedFreq[0, 1].Location;
                m_LabelUsedFreq[i, 2].Location = m_LabelUsedFreq[0, 2].Location;
                // The topology label copies group 0's text and starts hidden.
                m_labelCommToporogy[i].Location = m_labelCommToporogy[0].Location;
                m_labelCommToporogy[i].Text = m_labelCommToporogy[0].Text;
                m_labelCommToporogy[i].Visible = false;

                // 値の範囲調整
                m_numericUpDownRetryCount[i].Maximum = 99;
                // Retry and connect counts are whole numbers from 0 to 99, with no decimal places.
                m_numericUpDownRetryCount[i].Minimum = 0;
                m_numericUpDownRetryCount[i].DecimalPlaces = 0;
                m_numericUpDownConnectCount[i].Maximum = 99;
                m_numericUpDownConnectCount[i].Minimum = 0;
                m_numericUpDownConnectCount[i].DecimalPlaces = 0;
                // The four offset spinners accept -99.99 to 99.99 shown with two decimals. The
                // range is set before the Value = 0 lines below because NumericUpDown throws
                // ArgumentOutOfRangeException for a Value outside Minimum..Maximum.
                m_numericUpDownTemparatureOffset[i].Maximum = 99.99m;
                m_numericUpDownTemparatureOffset[i].Minimum = -99.99m;
                m_numericUpDownTemparatureOffset[i].DecimalPlaces = 2;
                m_numericUpDownHumidityOffset[i].Maximum = 99.99m;
                m_numericUpDownHumidityOffset[i].Minimum = -99.99m;
                m_numericUpDownHumidityOffset[i].DecimalPlaces = 2;
                m_numericUpDownRouterTemparatureOffset[i].Maximum = 99.99m;
                m_numericUpDownRouterTemparatureOffset[i].Minimum = -99.99m;
                m_numericUpDownRouterTemparatureOffset[i].DecimalPlaces = 2;
                m_numericUpDownRouterHumidityOffset[i].Maximum = 99.99m;
                m_numericUpDownRouterHumidityOffset[i].Minimum = -99.99m;
                m_numericUpDownRouterHumidityOffset[i].DecimalPlaces = 2;

                m_numericUpDownTemparatureOffset[i].Value = 0;
                m_numericUpDownHumidityOffset[i].Value = 0;
                m_numericUpDownRouterTemparatureOffset[i].Value = 0;
                m_numericUpDownRouterHumidityOffset[i].Value = 0;

                //センサ形式の設定値によって表示設定をおこなう
                //初期値はレガシィ形式
                m_labelRetryCount[i].Visible = (m_strSensorType == m_comboBoxSystemType[i].Text) || (m_strSensorType2 == m_comboBoxSystemType[i].Text);
                m_numericUpDownRetryCount[i].Visible = (m_strSensorType == m_comboBoxSystemType[i].Text) || (m_strSensorType2 == m_comboBoxSystemType[i].Text);
                m_labelConnectCount[i].Visible = (m_strSensorType == m_comboBoxSystemType[i].Text) || (m_strSensorType2 == m_comboBoxSystemType[i].Text);
                m_numericUpDownConnectCount[i].Visible = (m_strSensorType == m_comboBoxSystemType[i].Text) || (m_strSensorType2 == m_comboBoxSystemType[i].Text);
                m_labelChildTemparatureOffset[i].Visible = (m_strSensorType == m_comboBoxSystemType[i].Text) || (m_strSensorType2 == m_comboBoxSystemType[i].Text);
                m_numericUpDownTemparatureOffset[i].Visible = (m_strSensorType == m_comboBoxSystemType[i].Text) || (m_strSensorType2 == m_comboBoxSystemType[i].Text);
                m_labelChildHumidityOffset[i].Visible = false;
                m_numericUpDownHumidityOffset[i].Visible = false;
                m_labelRouterTemparatureOffset[i].Visible = (m_strSensorType == m_comboBoxSystemType[i].Text) || (m_strSensorType2 == m_comboBoxSystemType[i].Text);
                m_numericUpDownRouterTemparatureOffset[i].Visible = (m_strSensorType == m_comboBoxSystemType[i].Text) || (m_strSensorType2 == m_comboBoxSystemType[i].Text);
                m_labelRouterHumidityOffset[i].Visible = false;
                m_numericUpDownRouterHumidityOffset[i].Visible = false;

                //初期値で1つめのグループのみ設定しグループを作成
                m_NumericUpDownFreqGroup[i].Maximum = 40;

                // Picks the second entry of the group-number combo, so that combo must already
                // hold at least two items.
                m_ComboBoxGroupNumber[i].SelectedIndex = 1;
                // The speed combo and the used-channel combo take their first entry and are
                // hidden.
                m_ComboBoxCommunicationSpeed[i].SelectedIndex = 0;
                m_ComboBoxCommunicationSpeed[i].Visible = false;

                m_ComboBoxUsedFreqCh[i].SelectedIndex = 0;
                m_ComboBoxUsedFreqCh[i].Visible = false;
                // This combo must hold more than 15 items. Otherwise the assignment throws
                // ArgumentOutOfRangeException.
                m_ComboBoxFreqGroup[i].SelectedIndex = 15;
                // The frequency-group combo keeps its index 15 selection but is not shown.
                m_ComboBoxFreqGroup[i].Visible = false;

                // Only the first of the three channel combos stays enabled and shown. The second
                // and third are set to their first entry, then disabled and hidden.
                m_ComboBoxUsedFreq[i, 0].SelectedIndex = 0;
                m_ComboBoxUsedFreq[i, 0].Enabled = true;
                m_ComboBoxUsedFreq[i, 1].SelectedIndex = 0;
                m_ComboBoxUsedFreq[i, 1].Enabled = false;
                m_ComboBoxUsedFreq[i, 1].Visible = false;
                m_ComboBoxUsedFreq[i, 2].SelectedIndex = 0;
                m_ComboBoxUsedFreq[i, 2].Enabled = false;
                m_ComboBoxUsedFreq[i, 2].Visible = false;

                // Runs after every frequency combo of group i has a selection. It receives only
                // the group index.
                vSetFrequencyGroup( i );

                // The mode combo is emptied and given one MESH entry, which also becomes its text,
                // so mesh is the only mode offered. The combo is then hidden.
                m_ComboBoxMode[i].Items.Clear();
                m_ComboBoxMode[i].Items.Add(ResourcesDat.Instance.GetResource("MESH_STRING"));
                m_ComboBoxMode[i].Text = ResourcesDat.Instance.GetResource("MESH_STRING");
                m_ComboBoxMode[i].Visible = false;

                // This text is set before the item list exists. At the end of the pass the items
                // are rebuilt and index 1 selects "1" again.
                m_ComboBoxMaxRelay[i].Text = "1";
                m_ComboBoxMaxRelay[i].Enabled = true;

                // Adds m_iRowNumber empty rows in one call. DataGridView adds rows only to a grid
                // that already has columns. Every literal row index used below (up to 16) and
                // every m_iRow* field must be below m_iRowNumber, or the Rows indexer throws.
                m_DataGridView[i].Rows.Add( m_iRowNumber );

                // Both scroll bars are allowed, since the grid holds more rows and columns than
                // fit.
                m_DataGridView[i].ScrollBars = System.Windows.Forms.ScrollBars.Both;

                //設定選択時の表示/非表示
                m_DataGridView[i].Rows[m_iRowGPS_Set].Visible = false;	//GPSありの場合のみ表示するよう切り替え
                // These rows are hidden only at load, and rows not listed stay visible. Rows 16,
                // m_iRowOffset3 and m_iRowOffset4 are hidden further down, and the two sensor
                // offset rows are hidden a second time at the end.
                m_DataGridView[i].Rows[5].Visible = false;    //非表示（使用しない）
                m_DataGridView[i].Rows[m_iRowSendInterval].Visible = false;	//送信間隔 通常時非表示
                m_DataGridView[i].Rows[m_iRowChildType].Visible = false;	//子機形式
                m_DataGridView[i].Rows[m_iRowIODelay].Visible = false;	//入力信号サンプリング周期 通常時非表示
                m_DataGridView[i].Rows[8].Visible = false;    //挙動 受信設定の場合のみ表示するよう切り替え
                m_DataGridView[i].Rows[m_iRowSendInterval].Visible = false;    //送信設定の場合のみ表示するよう切り替え
                m_DataGridView[i].Rows[m_iRowErrorTimeout].Visible = false;    //受信設定の場合のみ表示するよう切り替え
                m_DataGridView[i].Rows[m_iRowErrorData].Visible = false;   //受信設定の場合のみ表示するよう切り替え
                m_DataGridView[i].Rows[m_iRowErrorOutput].Visible = false; //受信設定の場合のみ表示するよう切り替え
                m_DataGridView[i].Rows[m_iRowOutputErec].Visible = false;  //非表示（使用しない）
                m_DataGridView[i].Rows[m_iRowIODelay].Visible = false;    //受信設定の場合のみ表示するよう切り替え
                m_DataGridView[i].Rows[m_iRowTempOffset].Visible = false;	//温度センサオフセット
                m_DataGridView[i].Rows[m_iRowHumidOffset].Visible = false;	//湿度センサオフセット
                // The auto-select box is shared by all groups, so every pass checks the same box
                // with the same result.
                checkBoxAutoSelect.Checked = true;
                m_DataGridView[i].Rows[2].Visible = false; //リセットはボタンなので非表示

                // Each row's height is one fifteenth of the grid's client height, so about fifteen
                // rows fit without scrolling. For example, a 300-pixel client area gives 20-pixel
                // rows. The font is size 9 unless the row appears in iTate.
                for ( int iGyouCnt = 0; iGyouCnt < m_iRowNumber; iGyouCnt++ )
                {
                    this.m_DataGridView[i].Rows[iGyouCnt].Height = this.m_DataGridView[i].ClientSize.Height / 15;
                    m_DataGridView[i].Rows[iGyouCnt].DefaultCellStyle.Font =
                             new Font(m_DataGridView[i].Font.Name, 9);
                    //特殊セルの文字設定
                    int[, ] iTate = new int[, ]{ { 0, 9 }, { 4, 14 }, { 6, 13 }, { 5, 14 }, { 8, 14 }
                                               , { 9, 14 }, { 10, 14 }, { 11, 14 }, { 12, 10 }, { 13, 14 }
                                               , { 14, 14 }, { m_iRowTempOffset, 14 }, { m_iRowHumidOffset, 14 }, { m_iRowIODelay, 14 }, { 18, 14 }
                                               , { 15, 9 }, { 16, 11 }, { m_iRowPurseCount, 9 }, { m_iRowGPS_Set, 14 }, { m_iRowIODelay, 9 }
                                               , { m_iRowIncNumber, 11 }, { m_iRowWrittenTimer, 9 }, { m_iRowChildType, 9 }, { m_iRowNumber, 9 } };
                    // iTate is a table of (row index, font size) pairs. Length of a
                    // two-dimensional array counts every element (48), so dividing by 2 walks the
                    // 24 pairs. The first pair whose row matches applies and break stops the
                    // search, so of two pairs naming the same row only the earlier one is used.
                    // For example, row 0 gets size 9 and row 12 gets size 10.
                    for ( int i2 = 0; i2 < ( iTate.Length / 2 ); i2++ )
                    {
                        if ( iGyouCnt == iTate[i2, 0] )
                        {
                            // The new font keeps the family set just above and changes only the
                            // size.
                            m_DataGridView[i].Rows[iGyouCnt].DefaultCellStyle.Font =
                                new Font(
                                    m_DataGridView[i].Rows[iGyouCnt].DefaultCellStyle.Font.FontFamily,
                                    iTate[i2, 1] );
                            break;
                        }
                    }
                }

                // Row header text uses size 12, separate from the cell fonts.
                m_DataGridView[i].RowHeadersDefaultCellStyle.Font =
                             new Font(m_DataGridView[i].RowHeadersDefaultCellStyle.Font.FontFamily, 12);

                //ヘッダー大きさ
                m_DataGridView[i].RowHeadersWidth = 250;

                //列追加
                for ( int iRetsuCnt = 0; iRetsuCnt < 64; iRetsuCnt++ )
                {
                    // Each pass adds one column with an empty name and header. The width is a
                    // quarter of the space to the right of the row headers, so four columns fill
                    // the view. For example, an 850-pixel grid gives (850 − 250) / 4 = 150 pixels.
                    // Widths are applied by index 0 to 63, so they cover the first 64 columns
                    // present.
                    m_DataGridView[i].Columns.Add( "", "" );
                    m_DataGridView[i].Columns[iRetsuCnt].Width =
                                    ( m_DataGridView[i].Width - m_DataGridView[i].RowHeadersWidth ) / 4;
                }
                //最後の列に関しては特別幅を設けている
                m_DataGridView[i].Columns[64].Width =
                                    ( m_DataGridView[i].Width - m_DataGridView[i].RowHeadersWidth ) / 5;

                // The grid-wide font becomes size 9 in the same family. Row-level fonts set above
                // are more specific in DataGridView style inheritance, so they still apply to
                // their cells.
                m_DataGridView[i].Font = new Font( m_DataGridView[i].Font.Name, 9 );
                this.m_DataGridView[i].Rows[0].ReadOnly = true;	//子機選択は親機でのみ変更可能

                // Column 0 is the master station. Its send-interval, unit-type, offset and
                // sampling cells are locked and greyed. SelectionBackColor gets the same grey so
                // the cell stays grey when selected, and every locked cell below follows this
                // pattern.
                m_DataGridView[i][0, m_iRowSendInterval].ReadOnly = true;	//アイランド以降入力否
                m_DataGridView[i][0, m_iRowSendInterval].Style.BackColor = System.Drawing.Color.LightGray;
                m_DataGridView[i][0, m_iRowSendInterval].Style.SelectionBackColor = System.Drawing.Color.LightGray;	//送信時間
                m_DataGridView[i][0, m_iRowChildType].ReadOnly = true;	//アイランド以降入力否
                m_DataGridView[i][0, m_iRowChildType].Style.BackColor = System.Drawing.Color.LightGray;
                m_DataGridView[i][0, m_iRowChildType].Style.SelectionBackColor = System.Drawing.Color.LightGray;	//子機形式
                m_DataGridView[i][0, m_iRowHumidOffset].ReadOnly = true;	//アイランド以降入力否
                m_DataGridView[i][0, m_iRowHumidOffset].Style.BackColor = System.Drawing.Color.LightGray;
                m_DataGridView[i][0, m_iRowHumidOffset].Style.SelectionBackColor = System.Drawing.Color.LightGray;	//湿度オフセット
                m_DataGridView[i][0, m_iRowTempOffset].ReadOnly = true;	//アイランド以降入力否
                m_DataGridView[i][0, m_iRowTempOffset].Style.BackColor = System.Drawing.Color.LightGray;
                m_DataGridView[i][0, m_iRowTempOffset].Style.SelectionBackColor = System.Drawing.Color.LightGray;	//温度オフセット
                m_DataGridView[i][0, m_iRowIODelay].ReadOnly = true;		//アイランド以降入力否
                m_DataGridView[i][0, m_iRowIODelay].Style.BackColor = System.Drawing.Color.LightGray;
                m_DataGridView[i][0, m_iRowIODelay].Style.SelectionBackColor = System.Drawing.Color.LightGray;		//入力信号サンプリング周期

                // Slave columns start at index 1, so column 0 never gets these defaults. Each
                // slave gets an editable send interval "01:00" and sampling period "00:05", while
                // its temperature and humidity offsets read "0.0" and are locked and grey.
                for ( int iRetsuCnt = 1; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    m_DataGridView[i][iRetsuCnt, m_iRowSendInterval].Value = "01:00";
                    m_DataGridView[i][iRetsuCnt, m_iRowSendInterval].ReadOnly = false;	//送信時間
                    m_DataGridView[i][iRetsuCnt, m_iRowTempOffset].Value = "0.0";
                    m_DataGridView[i][iRetsuCnt, m_iRowTempOffset].ReadOnly = true;		//温度オフセット
                    m_DataGridView[i][iRetsuCnt, m_iRowHumidOffset].Value = "0.0";
                    m_DataGridView[i][iRetsuCnt, m_iRowHumidOffset].ReadOnly = true;	//湿度オフセット
                    m_DataGridView[i][iRetsuCnt, m_iRowTempOffset].Style.BackColor = System.Drawing.Color.LightGray;
                    m_DataGridView[i][iRetsuCnt, m_iRowTempOffset].Style.SelectionBackColor =
                                                                                System.Drawing.Color.LightGray;	//温度オフセット
                    m_DataGridView[i][iRetsuCnt, m_iRowHumidOffset].Style.BackColor = System.Drawing.Color.LightGray;
                    m_DataGridView[i][iRetsuCnt, m_iRowHumidOffset].Style.SelectionBackColor =
                                                                                System.Drawing.Color.LightGray;	//湿度オフセット
                    m_DataGridView[i][iRetsuCnt, m_iRowIODelay].Value = "00:05";
                    m_DataGridView[i][iRetsuCnt, m_iRowIODelay].ReadOnly = false;		//入力信号サンプリング周期
                }
                // Each slave column receives its own new combo cell, because a cell object
                // occupies only one grid position. Value is one of the three items, since a combo
                // cell whose value is not in Items raises DataError when displayed.
                for ( int iRetsuCnt = 1; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    DataGridViewComboBoxCell DGVcbCell9 = new DataGridViewComboBoxCell();
                    DGVcbCell9.Items.AddRange( m_strR4ML, m_strSN001_Router, m_strSN001_EndDevice );
                    m_DataGridView[i][iRetsuCnt, m_iRowChildType] = DGVcbCell9;
                    m_DataGridView[i][iRetsuCnt, m_iRowChildType].Value = m_strR4ML;	//子機形式
                }
                //1行目入力
                strArray[0] = ResourcesDat.Instance.GetResource("MASTER_STATION");
                // Row 4 names the stations: column 0 gets the master text, and column n gets the
                // slave text followed by n. For example, column 3 gets the slave text plus "3".
                for ( int iRetsuCnt = 1; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    strArray[iRetsuCnt] = ResourcesDat.Instance.GetResource("SLAVE_STATION") + iRetsuCnt;
                }

                // SetValues fills the row's cells from strArray left to right. The row is then
                // locked, since the names come from the column positions.
                m_DataGridView[i].Rows[4].SetValues( strArray );
                m_DataGridView[i].Rows[4].ReadOnly = true;

                //Row8
                for ( int iRetsuCnt = 1; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    // Behaviour choices in row 8 exist for slaves only. The master's row 8 cell
                    // stays a text cell and is locked and greyed further down.
                    DataGridViewComboBoxCell DGVcbCell = new DataGridViewComboBoxCell();
                    DGVcbCell.Items.AddRange(
                        ResourcesDat.Instance.GetResource("NORMAL_STATION"),
                        ResourcesDat.Instance.GetResource("RELAY_STATION"),
                        ResourcesDat.Instance.GetResource("RESERVED_STATION"));
                    m_DataGridView[i][iRetsuCnt, 8] = DGVcbCell;
                    m_DataGridView[i][iRetsuCnt, 8].Value = ResourcesDat.Instance.GetResource("NORMAL_STATION");
                }

                //Row11
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    // Output-power choices cover every column, master included, and default to
                    // 6.3mW(8dBm), the largest entry in the list.
                    DataGridViewComboBoxCell DGVcbCell34 = new DataGridViewComboBoxCell();
                    DGVcbCell34.Items.AddRange( "0.6mW(-2dBm)", "1.6mW(2dBm)", "2.5mW(4dBm)", "4.0mW(6dBm)", "6.3mW(8dBm)" );
                    m_DataGridView[i][iRetsuCnt, m_iRowOutputErec] = DGVcbCell34;
                    m_DataGridView[i][iRetsuCnt, m_iRowOutputErec].Value = "6.3mW(8dBm)";
                }

                //Row12入力
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    // The master in column 0 gets four error-data choices and defaults to
                    // BIT_CLEAR_WORD_HOLD. Each slave gets only clear and hold, and defaults to
                    // clear.
                    DataGridViewComboBoxCell DGVcbCell13 = new DataGridViewComboBoxCell();
                    if ( iRetsuCnt == 0 )
                    {
                        DGVcbCell13.Items.AddRange(
                            ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
                            ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"),
                            ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"),
                            ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD")
                            );//リピータの場合のみ入力値を追加
                    }
                    else
                    {
                        DGVcbCell13.Items.AddRange(
                            ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"),
                            ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"));
                    }
                    m_DataGridView[i][iRetsuCnt, m_iRowErrorData] = DGVcbCell13;
                    if ( iRetsuCnt == 0 )
                    {
                        m_DataGridView[i][iRetsuCnt, m_iRowErrorData].Value = ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD");
                    }
                    else
                    {
                        m_DataGridView[i][iRetsuCnt, m_iRowErrorData].Value = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                    }
                }

                //Row13入力
                m_DataGridView[i][0, m_iRowErrorOutput].ReadOnly = true;
                // The master's error-output cell is locked and grey. Slaves get a three-way
                // contact choice that defaults to B_CONTACT.
                m_DataGridView[i][0, m_iRowErrorOutput].Style.BackColor = System.Drawing.Color.LightGray;
                m_DataGridView[i][0, m_iRowErrorOutput].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                for ( int iRetsuCnt = 1; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    DataGridViewComboBoxCell DGVcbCell14 = new DataGridViewComboBoxCell();
                    DGVcbCell14.Items.AddRange(
                        ResourcesDat.Instance.GetResource("LIVE_SIGNAL"),
                        ResourcesDat.Instance.GetResource("A_CONTACT"),
                        ResourcesDat.Instance.GetResource("B_CONTACT")
                        );
                    m_DataGridView[i][iRetsuCnt, m_iRowErrorOutput] = DGVcbCell14;
                    m_DataGridView[i][iRetsuCnt, m_iRowErrorOutput].Value = ResourcesDat.Instance.GetResource("B_CONTACT");
                } //Row14
                // Every column's timeout starts at "0.0". strArray is overwritten entirely here,
                // which is fine because the station names were already copied into row 4.
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    strArray[iRetsuCnt] = "0.0";
                }
                m_DataGridView[i].Rows[m_iRowErrorTimeout].SetValues( strArray ); //Row15

                //m_DataGridView[i, iRetsu]スタイル
                DataGridViewButtonCell DGVbutton0 = new DataGridViewButtonCell();
                // Only the master column gets the Ethernet button. The slave cells in that row are
                // locked and greyed further down.
                DGVbutton0.Value = ResourcesDat.Instance.GetResource("ETHERNET_SETTINGS");
                // Button cells take button1's back colour, and their selection colour matches it
                // so they do not change colour when selected.
                DGVbutton0.Style.BackColor = this.button1.BackColor;
                DGVbutton0.Style.SelectionBackColor = DGVbutton0.Style.BackColor;
                m_DataGridView[i][0, m_iRowEtherNet] = DGVbutton0;
                //選択ボタンの初期化-->
                //Row1
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    // Rows 0 to 3 get one button per column, master included, for write, read,
                    // reset and test. Row 2 was hidden earlier, so its reset buttons exist but are
                    // not shown.
                    DataGridViewButtonCell DGVbutton = new DataGridViewButtonCell();
                    DGVbutton.Value = ResourcesDat.Instance.GetResource("WRITE_TO_THE_RADIO");
                    DGVbutton.Style.BackColor = this.button1.BackColor;
                    DGVbutton.Style.SelectionBackColor = DGVbutton.Style.BackColor;
                    m_DataGridView[i][iRetsuCnt, 0] = DGVbutton;
                } //Row2
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    DataGridViewButtonCell DGVbutton1 = new DataGridViewButtonCell();
                    DGVbutton1.Value = ResourcesDat.Instance.GetResource("READ_FROM_THE_RADIO");
                    DGVbutton1.Style.BackColor = this.button1.BackColor;
                    DGVbutton1.Style.SelectionBackColor = DGVbutton1.Style.BackColor;
                    m_DataGridView[i][iRetsuCnt, 1] = DGVbutton1;
                } //Row3
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    DataGridViewButtonCell DGVbutton2 = new DataGridViewButtonCell();
                    DGVbutton2.Value = ResourcesDat.Instance.GetResource("RESET_STRING");
                    DGVbutton2.Style.BackColor = this.button1.BackColor;
                    DGVbutton2.Style.SelectionBackColor = DGVbutton2.Style.BackColor;
                    m_DataGridView[i][iRetsuCnt, 2] = DGVbutton2;
                } //Row4
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    DataGridViewButtonCell DGVbutton3 = new DataGridViewButtonCell();
                    DGVbutton3.Value = "Test";
                    DGVbutton3.Style.BackColor = this.button1.BackColor;
                    DGVbutton3.Style.SelectionBackColor = DGVbutton3.Style.BackColor;
                    m_DataGridView[i][iRetsuCnt, 3] = DGVbutton3;
                } //Row8
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    // Row 7 buttons are created for every column, then set ReadOnly and greyed at
                    // load.
                    DataGridViewButtonCell DGVbutton7 = new DataGridViewButtonCell();
                    DGVbutton7.Value = ResourcesDat.Instance.GetResource("PERSONAL_SETTINGS");
                    DGVbutton7.Style.BackColor = this.button1.BackColor;
                    DGVbutton7.Style.SelectionBackColor = DGVbutton7.Style.BackColor;
                    m_DataGridView[i][iRetsuCnt, 7] = DGVbutton7;
                    m_DataGridView[i][iRetsuCnt, 7].ReadOnly = true;	//アイランド以降入力
                    m_DataGridView[i][iRetsuCnt, 7].Style.BackColor = System.Drawing.Color.LightGray;
                    m_DataGridView[i][iRetsuCnt, 7].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                }
                for ( int iRetsuCnt = 1; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    // Slave columns get a routing button in row 16 and a pulse-count button. Row
                    // 16 is hidden, both rows are made read-only further down, and the master
                    // cells in those rows are only greyed.
                    DataGridViewButtonCell DGVbutton13 = new DataGridViewButtonCell();
                    DataGridViewButtonCell DGVbutton14 = new DataGridViewButtonCell();
                    DGVbutton13.Value = ResourcesDat.Instance.GetResource("ROUTING");
                    DGVbutton13.Style.BackColor = this.button1.BackColor;
                    DGVbutton13.Style.SelectionBackColor = DGVbutton13.Style.BackColor;
                    DGVbutton14.Value = ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING");
                    DGVbutton14.Style.BackColor = this.button1.BackColor;
                    DGVbutton14.Style.SelectionBackColor = DGVbutton14.Style.BackColor;
                    m_DataGridView[i][iRetsuCnt, 16] = DGVbutton13;
                    m_DataGridView[i][iRetsuCnt, m_iRowEtherNet].ReadOnly = true;	//アイランド以降入力
                    m_DataGridView[i][iRetsuCnt, m_iRowEtherNet].Style.BackColor = System.Drawing.Color.LightGray;
                    m_DataGridView[i][iRetsuCnt, m_iRowEtherNet].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                    m_DataGridView[i][iRetsuCnt, m_iRowPurseCount] = DGVbutton14;
                }
                // Expansion-station buttons go to slave columns only. The master's cell in that
                // row is greyed and locked further down.
                for ( int iRetsuCnt = 1; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    DataGridViewButtonCell DGVbuttonInc = new DataGridViewButtonCell();
                    DGVbuttonInc.Value = ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");
                    DGVbuttonInc.Style.BackColor = this.button1.BackColor;
                    DGVbuttonInc.Style.SelectionBackColor = DGVbuttonInc.Style.BackColor;
                    m_DataGridView[i][iRetsuCnt, m_iRowIncNumber] = DGVbuttonInc;
                }
                for ( int iRetsuCnt = 1; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    // The GPS choice for each slave defaults to INVALID_STRING. The GPS row itself
                    // is hidden at load and made read-only further down.
                    DataGridViewComboBoxCell DGVcbCellGps = new DataGridViewComboBoxCell();
                    DGVcbCellGps.Items.AddRange(
                        ResourcesDat.Instance.GetResource("VALID_STRING"),
                        ResourcesDat.Instance.GetResource("INVALID_STRING"));
                    m_DataGridView[i][iRetsuCnt, m_iRowGPS_Set] = DGVcbCellGps;
                    m_DataGridView[i][iRetsuCnt, m_iRowGPS_Set].Value = ResourcesDat.Instance.GetResource("INVALID_STRING");
                }
                // The write-time row is locked and grey in every station column, master included.
                for ( int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    m_DataGridView[i][iRetsuCnt, m_iRowWrittenTimer].ReadOnly = true;
                    m_DataGridView[i][iRetsuCnt, m_iRowWrittenTimer].Style.BackColor = System.Drawing.Color.LightGray;
                    m_DataGridView[i][iRetsuCnt, m_iRowWrittenTimer].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                }

                //行名付け
                this.m_DataGridView[i].Rows[0].HeaderCell.Value = ResourcesDat.Instance.GetResource("WRITE_SELECTION");
                // Header cells label each row by index. If an m_iRow* field equals a literal index
                // labelled earlier, the later assignment replaces that text.
                this.m_DataGridView[i].Rows[1].HeaderCell.Value = ResourcesDat.Instance.GetResource("READ_SELECTION");
                this.m_DataGridView[i].Rows[2].HeaderCell.Value = ResourcesDat.Instance.GetResource("RESET_STRING");
                this.m_DataGridView[i].Rows[3].HeaderCell.Value = ResourcesDat.Instance.GetResource("COMMUNICATION_TEST");
                this.m_DataGridView[i].Rows[4].HeaderCell.Value = ResourcesDat.Instance.GetResource("SLAVE_STATION_NUMBER");
                this.m_DataGridView[i].Rows[6].HeaderCell.Value = ResourcesDat.Instance.GetResource("UNIT_ID");
                this.m_DataGridView[i].Rows[7].HeaderCell.Value = ResourcesDat.Instance.GetResource("PERSONAL_SETTINGS");
                this.m_DataGridView[i].Rows[5].HeaderCell.Value = ResourcesDat.Instance.GetResource("SERIAL_STRING");
                this.m_DataGridView[i].Rows[8].HeaderCell.Value = ResourcesDat.Instance.GetResource("BEHAVIOR");
                this.m_DataGridView[i].Rows[9].HeaderCell.Value = ResourcesDat.Instance.GetResource("BIT_NUMBER_INFORMATION");
                this.m_DataGridView[i].Rows[10].HeaderCell.Value = ResourcesDat.Instance.GetResource("WORD_NUMBER_INFORMATION");
                this.m_DataGridView[i].Rows[11].HeaderCell.Value = ResourcesDat.Instance.GetResource("RADIO_OUTPUT_POWER");
                this.m_DataGridView[i].Rows[12].HeaderCell.Value = ResourcesDat.Instance.GetResource("DATA_AT_THE_TIME_OF_ERROR");
                this.m_DataGridView[i].Rows[13].HeaderCell.Value = ResourcesDat.Instance.GetResource("THE_OUTPUT_OF_THE_ERROR_TERMINAL_HALF_SIZE");
                this.m_DataGridView[i].Rows[14].HeaderCell.Value = ResourcesDat.Instance.GetResource("RADIO_TIME_OUT_PERIOD_HALF_TIME");
                this.m_DataGridView[i].Rows[15].HeaderCell.Value = ResourcesDat.Instance.GetResource("ETHERNET_SETTINGS");
                this.m_DataGridView[i].Rows[16].HeaderCell.Value = ResourcesDat.Instance.GetResource("ROUTING");
                // The routing row gets its header text but stays hidden.
                this.m_DataGridView[i].Rows[16].Visible = false;
                this.m_DataGridView[i].Rows[m_iRowPurseCount].HeaderCell.Value = ResourcesDat.Instance.GetResource("PULSE_COUNT_SETTING_HALF_SIZE");
                this.m_DataGridView[i].Rows[m_iRowChildType].HeaderCell.Value = ResourcesDat.Instance.GetResource("UNIT_TYPE");
                this.m_DataGridView[i].Rows[m_iRowGPS_Set].HeaderCell.Value = ResourcesDat.Instance.GetResource("GPS_EXISTENCE");
                this.m_DataGridView[i].Rows[m_iRowIncNumber].HeaderCell.Value = ResourcesDat.Instance.GetResource("EXPANSION_STATION_SETTING");
                this.m_DataGridView[i].Rows[m_iRowTempOffset].HeaderCell.Value = ResourcesDat.Instance.GetResource("TEMPERATURE_DATA_OFFSET");
                this.m_DataGridView[i].Rows[m_iRowHumidOffset].HeaderCell.Value = ResourcesDat.Instance.GetResource("HUMIDITY_DATA_OFFSET");
                this.m_DataGridView[i].Rows[m_iRowSendInterval].HeaderCell.Value = ResourcesDat.Instance.GetResource("WIRELESS_TRANSMISSION_INTERVAL_MINSEC");
                this.m_DataGridView[i].Rows[m_iRowOffset3].HeaderCell.Value = ResourcesDat.Instance.GetResource("OFFSET3");
                this.m_DataGridView[i].Rows[m_iRowOffset4].HeaderCell.Value = ResourcesDat.Instance.GetResource("OFFSET4");
                this.m_DataGridView[i].Rows[m_iRowWrittenTimer].HeaderCell.Value = ResourcesDat.Instance.GetResource("WRITE_TIME");
                this.m_DataGridView[i].Rows[m_iRowIODelay].HeaderCell.Value = ResourcesDat.Instance.GetResource("INPUT_SIGNAL_SAMPLING_PERIOD");

                // Freezing column 0 keeps the master visible while scrolling sideways. Freezing
                // row 6 also freezes every row above it, so rows 0 to 6 stay in place when
                // scrolling down.
                this.m_DataGridView[i].Columns[0].Frozen = true;
                this.m_DataGridView[i].Rows[6].Frozen = true;
                // Row 6 is read-only in all columns and is greyed in the loop below.
                this.m_DataGridView[i].Rows[6].ReadOnly = true;
                this.m_DataGridView[i].Rows[m_iRowOffset3].Visible = false;
                this.m_DataGridView[i].Rows[m_iRowOffset4].Visible = false;
                // Clearing CurrentCell leaves no cell focused or selected after load.
                this.m_DataGridView[i].CurrentCell = null;

                // The selection colours are copied from dataGridView1's first cell's inherited
                // colours, so selecting a cell without its own style shows no highlight.
                this.m_DataGridView[i].DefaultCellStyle.SelectionBackColor = dataGridView1.Rows[0].Cells[0].InheritedStyle.BackColor;
                this.m_DataGridView[i].DefaultCellStyle.SelectionForeColor = dataGridView1.Rows[0].Cells[0].InheritedStyle.ForeColor;

                this.m_DataGridView[i][0, 6].ReadOnly = true;
                for (int iRetsuCnt = 0; iRetsuCnt < m_iMaxChildNumber; iRetsuCnt++ )
                {
                    m_DataGridView[i][iRetsuCnt, 6].Style.BackColor = System.Drawing.Color.LightGray;
                    m_DataGridView[i][iRetsuCnt, 6].Style.SelectionBackColor = System.Drawing.Color.LightGray;	//UnitID
                }

                // The master's row 5 cell is locked and grey.
                this.m_DataGridView[i][0, 5].ReadOnly = true;
                this.m_DataGridView[i][0, 5].Style.BackColor = System.Drawing.Color.LightGray;
                this.m_DataGridView[i][0, 5].Style.SelectionBackColor = System.Drawing.Color.LightGray;	//シリアル番号

                // The master's row 8 cell is a plain text cell, because only slaves got behaviour
                // combos, so it is locked and grey here.
                this.m_DataGridView[i][0, 8].ReadOnly = true;	//挙動
                this.m_DataGridView[i][0, 8].Style.BackColor = System.Drawing.Color.LightGray;
                this.m_DataGridView[i][0, 8].Style.SelectionBackColor = System.Drawing.Color.LightGray;

                // Rows 9 and 10 are greyed over ColumnCount rather than m_iMaxChildNumber, so
                // every column of the grid turns grey, including any beyond the station count.
                // Both rows end up read-only.
                this.m_DataGridView[i].Rows[9].ReadOnly = true;	//Write選択
                for ( int iRetsuCnt = 0; iRetsuCnt < this.m_DataGridView[i].ColumnCount; iRetsuCnt++ )
                {
                    this.m_DataGridView[i][iRetsuCnt, 9].Style.BackColor = System.Drawing.Color.LightGray;
                    this.m_DataGridView[i][iRetsuCnt, 9].Style.SelectionBackColor = System.Drawing.Color.LightGray;//第一行目もグレー

                    this.m_DataGridView[i][iRetsuCnt, 10].Style.BackColor = System.Drawing.Color.LightGray;
                    this.m_DataGridView[i][iRetsuCnt, 10].Style.SelectionBackColor = System.Drawing.Color.LightGray;//第一行目もグレー
                }
                //最初に追加した列を灰色に
                this.m_DataGridView[i][0, 16].Style.BackColor = System.Drawing.Color.LightGray;
                this.m_DataGridView[i][0, 16].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                this.m_DataGridView[i][0, m_iRowPurseCount].Style.BackColor = System.Drawing.Color.LightGray;
                this.m_DataGridView[i][0, m_iRowPurseCount].Style.SelectionBackColor = System.Drawing.Color.LightGray;
                this.m_DataGridView[i][0, m_iRowIncNumber].Style.BackColor = System.Drawing.Color.LightGray;
                this.m_DataGridView[i][0, m_iRowIncNumber].Style.SelectionBackColor = System.Drawing.Color.LightGray;


                // These rows reject edits in every column, whatever cell type they hold.
                this.m_DataGridView[i].Rows[10].ReadOnly = true;	//ワード入力
                this.m_DataGridView[i].Rows[16].ReadOnly = true;
                this.m_DataGridView[i].Rows[m_iRowPurseCount].ReadOnly = true;  //パルスカウント設定
                this.m_DataGridView[i].Rows[m_iRowGPS_Set].ReadOnly = true;  //GPS
                this.m_DataGridView[i][0, m_iRowIncNumber].ReadOnly = true;
                this.m_DataGridView[i].Rows[m_iRowIncNumber].ReadOnly = true;


                // The sensor offset rows are hidden again after their cells got values, so they
                // end hidden whatever the earlier lines did.
                this.m_DataGridView[i].Rows[m_iRowTempOffset].Visible = false;
                this.m_DataGridView[i].Rows[m_iRowHumidOffset].Visible = false;


                //選択ボタンの値入れ
                Point p1 = this.m_DataGridView[i].Location;
                // X centres the master's radio button over column 0: grid left + header width +
                // half the column width − half the button width. For example, a grid at x 10 with
                // 250-pixel headers, a 150-pixel column and a 14-pixel button gives 10 + 250 + 75
                // − 7 = 328.
                int iX = p1.X + this.m_DataGridView[i].RowHeadersWidth +
                         this.m_DataGridView[i].Columns[0].Width / 2 - this.m_radioButtonArray[i, 0].Width / 2;
                p1 = this.m_DataGridView[i].Location;
                // Y centres the button on half a row height below the grid's top. For example, a
                // grid top of 40, 20-pixel rows and a 14-pixel button give 40 + 10 − 7 = 43.
                Point p = new Point(iX, p1.Y + this.m_DataGridView[i].Rows[1].Height / 2 - this.m_radioButtonArray[i, 0].Height / 2);

                this.m_radioButtonArray[i, 0].Location = p;
                // The constructor hid every radio button; the master's stands over its column.
                this.m_radioButtonArray[i, 0].Visible = true;
                // Runs after the radio button is placed and shown, but before it is checked and
                // before m_radioButtonIndex is set. It receives only the group index.
                vChildNumber_ChangedEx( i ); //内部でチェック
                this.m_radioButtonArray[i, 0].Checked = true;
                // For every group, m_radioButtonIndex[i, 0] starts as 0 and m_radioButtonIndex[i,
                // 1] as 1.
                m_radioButtonIndex[i, 0] = 0;
                m_radioButtonIndex[i, 1] = 1;

                // The header of row 14 is set to size 10, replacing the size 12 header font for
                // that row only.
                m_DataGridView[i].Rows[14].HeaderCell.Style.Font = new Font(m_DataGridView[i].Font.Name, 10);

                // Device names are fetched once per group pass, and every port combo is matched
                // again each time with the same outcome. An item is selected when its text occurs
                // in a device name at a position after 0; for example, "COM3" sits at position 17
                // in "USB Serial Port (COM3)". When several items match, the last one checked
                // wins. No match leaves the selection unchanged.
                List<string> UART_PORT = UtilFunction.GetDeviceNames();
                for (int i3 = 0; i3 < m_ComboBoxPort.Length; i3++)
                {
                    foreach (string strDeviceName in UART_PORT)
                    {
                        for (int j = 0; j < m_ComboBoxPort[i3].Items.Count; j++)
                        {
                            if (0 < strDeviceName.IndexOf(m_ComboBoxPort[i3].Items[j].ToString()))
                            {
                                m_ComboBoxPort[i3].SelectedIndex = j;
                            }
                        }
                    }
                }
                // Resets group i's per-station backing values for every station index below
                // m_iMaxChildNumber, the same count as the station columns. Count columns start at
                // "8", relay number, pulse-count config, initial values and expansion count start
                // at "0", and pulse counting starts off.
                for ( int iCnt = 0; iCnt < m_iMaxChildNumber; iCnt++ )
                {
                    m_strRelayNumber[i, iCnt] = "0";
                    m_bEnablePurseCount[i, iCnt] = false;
                    m_strConfigPurseCount[i, iCnt] = "0";
                    m_strCountColumn[i, iCnt] = m_strCountColumn2[i, iCnt] = "8";
                    m_strInitialValue[i, iCnt] = m_strInitialValue2[i, iCnt] = "0";
                    m_strIncreaseNumber[i, iCnt] = "0";
                    // Each station has 8 expansion slots. Each slot holds three resource strings
                    // and four analog entries that start as OFF, 0-10V, a sampling text and "0".
                    // m_strIncreaseDetail needs at least [groups, stations, 8, 3] and
                    // m_strADSetting at least [groups, stations, 8, 4, 4].
                    for ( int iCnt2 = 0; iCnt2 < 8; iCnt2++ )
                    {
                        m_strIncreaseDetail[i, iCnt, iCnt2, 0] = ResourcesDat.Instance.GetResource("DIO16_POINT_UNIT");
                        m_strIncreaseDetail[i, iCnt, iCnt2, 1] = ResourcesDat.Instance.GetResource("USING_STATIONS");
                        m_strIncreaseDetail[i, iCnt, iCnt2, 2] = ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE");
                        for ( int iCnt3 = 0; iCnt3 < 4; iCnt3++ )
                        {
                            m_strADSetting[i, iCnt, iCnt2, iCnt3, 0] = "OFF";
                            m_strADSetting[i, iCnt, iCnt2, iCnt3, 1] = "0-10V";
                            m_strADSetting[i, iCnt, iCnt2, iCnt3, 2] = ResourcesDat.Instance.GetResource("SAMPLING_HARF_SIZE");
                            m_strADSetting[i, iCnt, iCnt2, iCnt3, 3] = "0";
                        }
                    }
                }

                // 系統数設定の設定
                this.m_ComboBoxMaxRelay[i].Items.Clear();
                // The relay count offers 0 to 3, and index 1 selects "1", matching the text set
                // earlier in the pass.
                string[] selectionelement = { "0", "1", "2", "3" };
                this.m_ComboBoxMaxRelay[i].Items.Clear();
                this.m_ComboBoxMaxRelay[i].Items.AddRange(selectionelement);
                this.m_ComboBoxMaxRelay[i].SelectedIndex = 1;
            }
            // Fixed size mode gives every tab the same 150 by 18 pixel size regardless of its
            // text.
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.ItemSize = new Size(150, 18); //Tabの大きさを調整

            // numericUpDown2 and button7 start disabled.
            this.numericUpDown2.Enabled = false;
            this.button7.Enabled = false;

            // Called once, after all groups are built, with true as its argument.
            vbutton1_Click( true );

            // The commit flag is cleared before the timer starts. A Windows Forms timer raises
            // Tick on the UI thread, here every 5000 ms, so OnTick_FormsTimer cannot run while
            // this method is still running, and its first call comes at least 5 s after Start.
            m_bAppCommited = false;
            timer = new System.Windows.Forms.Timer();
            //イベントハンドラを追加する
            this.timer.Tick += new System.EventHandler( this.OnTick_FormsTimer );
            //Intervalプロパティを設定する
            this.timer.Interval = 5000;
            //Timerコンポーネントを動作を開始する
            this.timer.Start();
        }
    }
}
