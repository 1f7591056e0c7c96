/*
 * Lets the user edit one wireless unit's individual settings in a grid with one column and twelve
 * rows, one row per enumRow member. Load reads the public properties and flags (boParent,
 * boSensorType, boMesh, strChildType and the setting strings), so they must be set before the form
 * is shown. Load fills empty values with defaults, chooses which rows are visible and which become
 * drop-down combo cells, then copies the values into the grid. CellValidating checks the typed
 * rows as each cell is left, OK copies the grid back into the properties, and FormClosing asks for
 * confirmation before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SWL31_UT
{
    /// <summary>
    ///  個別設定画面
    /// </summary>
    public partial class IndividualSetting : Form
    {
        /// <summary>データシートの項目</summary>
        private enum enumRow : int
        {
            /// <summary>
            /// Each member's numeric value is used directly as a grid row index. The constructor
            /// adds one row per member, so adding, removing or reordering members moves the rows
            /// that Load, the validator and btnOk_Click address by these names.
            /// </summary>
            EN_OPERATION,              // 動作
            EN_SEND_INTERVAL,          // 無線送信間隔
            EN_ERROR_TIMEOUT_SENSOR,   // 無線タイムオーバ期間
            EN_ERROR_TIMEOUT_LEGACY,   // 旧シリーズ無線タイムオーバ期間
            EN_ERROR_DATA,             // エラーデータの扱い
            EN_ERROR_OUTPUT,           // エラー端子の出力
            EN_OUTPUT_ELEC,            // 無線出力電力
            EN_UNIT_OPERATE_SET,       // ユニットの動作設点
            EN_BATTERY_DRIVEMESH_SYSTEM, // 電池駆動時Meshの動作方式
            EN_OUTPUT_FUNCTION_SWICH,  // 制御出力機能切替
            EN_TEMP_OFFSET,			   // 温度オフセット
            EN_HUMID_OFFSET,		   // 湿度オフセット
        };

        // 設定値（定数）
        // タイムアウト時間
        private const float m_TimeOutMin = 0;                                   // 最小値
        /// <summary>
        /// Upper bound, inclusive, for the legacy time-over row in m_DataGridView_CellValidating.
        /// Together with m_TimeOutMin it allows 0 to 999.9.
        /// </summary>
        private const float m_TimeOutMax = 999.9f;                              // 最大値
        /// <summary>
        /// Caption for the warning and confirmation message boxes. It is read once, when the form
        /// object is created.
        /// </summary>
        private string strDialogCommonTitle = ResourcesDat.Instance.GetResource("SWL90_UTILITY");  // ユーティリティ名

        // メンバ変数
        private bool m_bCommited;                                               // 編集中にtrue

        /// <summary>親局であるマスタ、R4ML中継器</summary>
        private string strMaster = ResourcesDat.Instance.GetResource("SWL90_MASTER_STATION");
        private string strR4ML = ResourcesDat.Instance.GetResource("SWL90_R4ML_SLAVE_RELAY_STATION");
        /// <summary>TH1ユニット名</summary>
        private string strSN001_Router = ResourcesDat.Instance.GetResource("SWL90_TH1_RELAY_STATION");
        /// <summary>
        /// These four names, together with strSN001_Router, decide boTh1 in Load. The offset
        /// validation checks only the router and end-device names, not the two system variants.
        /// </summary>
        private string strSN001_EndDevice = ResourcesDat.Instance.GetResource("SWL90_TH1E_SLAVE");
        private string strSN001_RouterSystem = ResourcesDat.Instance.GetResource("SWL90_TH1_RELAY_STATION_SYS_INFO");
        private string strSN001_EndDeviceSystem = ResourcesDat.Instance.GetResource("SWL90_TH1_SLAVE_STATION_SYS_INFO");
        /// <summary>PL3ユニット名</summary>
        private string m_strPL3_Router = ResourcesDat.Instance.GetResource("SWL90_PL3_SLAVE_RELAY_STATION");
        private string m_strPL3_EndDevice = ResourcesDat.Instance.GetResource("SWL90_PL3_SLAVE");
        /// <summary>無線バージョン（ユニットバージョン）</summary>
        System.Diagnostics.FileVersionInfo ver = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Filled in FormClosing just before the confirmation boxes, so it is empty until the form
        /// starts closing.
        /// </summary>
        private string m_TitleString = "";

        /// <summary>動作</summary>
        public string strOperation { get; set; }
        /// <summary>子局番号</summary>
        public string strParameter { get; set; }
        /// <summary>ユニットタイプ</summary>
        public string strChildType { get; set; }
        /// <summary>無線送信間隔</summary>
        public string strSendInterval { get; set; }
        /// <summary>無線タイムオーバ期間</summary>
        public string strErrorTimeout { get; set; }
        /// <summary>エラーデータの扱い</summary>
        public string strErrorData { get; set; }
        /// <summary>エラー端子の出力</summary>
        public string strErrorOutput { get; set; }
        /// <summary>無線出力電力</summary>
        public string strOutputElec { get; set; }
        /// <summary>無線送信間隔(親局側)</summary>
        public string strParentSendInterval { get; set; }
        /// <summary>アラーム継続時間タイマ</summary>
        public string strDelayTimer { get; set; }
        /// <summary>IO入力部遅延時間</summary>
        public string strIODelay { get; set; }
        /// <summary>ユニットの動作設点</summary>
        public int intUnitOperateSet { get; set; }
        /// <summary>電池駆動時Meshの動作方式</summary>
        public int intBatteryDriveMeshSystem { get; set; }
        /// <summary>制御出力機能切替</summary>
        public int intOutputFunctionSwich { get; set; }
        /// <summary>TH1ユニットの温度オフセット値</summary>
        public string strTempOffset { get; set; }
        /// <summary>TH1ユニットの湿度オフセット値</summary>
        public string strHumidOffset { get; set; }
        /// <summary>UIによる初期値</summary>
        public string strUnitOperateSet = "";
        /// <summary>
        /// Display texts for the three int settings. Load derives them from
        /// intBatteryDriveMeshSystem and intOutputFunctionSwich, and btnOk_Click maps the chosen
        /// text back to 0 or 1.
        /// </summary>
        private string strBatteryDriveMeshSystem = "";
        private string strOutputFunctionSwich = "";

        /// <summary>TH1ユニットか否か</summary>
        private bool boTh1;
        /// <summary>PL3ユニットか否か</summary>
        private bool boPL3;

        /// <summary>
        ///  親局を表示しているか否か
        /// </summary>
        public bool boParent { get; set; }
        /// <summary>
        ///  検知間隔無線ユニットか否か
        /// </summary>
        public bool boSensorType { get; set; }
        /// <summary>
        ///  メッシュユニットか否か
        /// </summary>
        public bool boMesh { get; set; }

        /// <summary>パルス入力モードか否か</summary>
        public bool boPulse { get; set; }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public IndividualSetting()
        {
            // SetResource overwrites texts that InitializeComponent set, so it must run after the
            // controls exist.
            InitializeComponent();
            SetResource();

            // Adds the only value column, with an empty name and header. Every grid access in this
            // class uses column index 0.
            dgvIndividual.Columns.Add("", "");
            // Adds one row per enumRow member (twelve). Load and btnOk_Click index these rows
            // directly, so the count must match the enum.
            dgvIndividual.Rows.Add(Enum.GetValues(typeof(enumRow)).Length);         // 全項目分の行

            boPulse = false;

        }

        /// <summary>
        ///  資源を設定する
        /// </summary>
        private void SetResource()
        {
            // IndividualSetting
            this.Text = ResourcesDat.Instance.GetResource("PERSONAL_SETTINGS");
            // Replaces the designer's fixed label and button texts with localized resources. The
            // OK button text stays as set in the designer.
            lblParameter.Text = ResourcesDat.Instance.GetResource("SLAVE_STATION_NUMBER");
            lblChildType.Text = ResourcesDat.Instance.GetResource("UNIT_TYPE");
            btnCancel.Text = ResourcesDat.Instance.GetResource("CANCEL_STRING");
        }

        #region Functions
        /// <summary>
        ///  編集ダイアログ用のデータ設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndividualSetting_Load(object sender, EventArgs e)
        {
            // 行見出し設定
            dgvIndividual.Rows[(int)enumRow.EN_OPERATION].HeaderCell.Value = ResourcesDat.Instance.GetResource("BEHAVIOR");
            // Row header texts come from resources, one per enumRow row, so the labels follow the
            // enum order.
            dgvIndividual.Rows[(int)enumRow.EN_SEND_INTERVAL].HeaderCell.Value = ResourcesDat.Instance.GetResource("WIRELESS_TRANSMISSION_INTERVAL_MINSEC");
            dgvIndividual.Rows[(int)enumRow.EN_ERROR_TIMEOUT_SENSOR].HeaderCell.Value = ResourcesDat.Instance.GetResource("RADIO_TIME_OUT_PERIOD");
            dgvIndividual.Rows[(int)enumRow.EN_ERROR_TIMEOUT_LEGACY].HeaderCell.Value = ResourcesDat.Instance.GetResource("RADIO_TIME_OUT_PERIOD_SEC_POLLING");
            dgvIndividual.Rows[(int)enumRow.EN_ERROR_DATA].HeaderCell.Value = ResourcesDat.Instance.GetResource("ERROR_DATA");
            dgvIndividual.Rows[(int)enumRow.EN_ERROR_OUTPUT].HeaderCell.Value = ResourcesDat.Instance.GetResource("THE_OUTPUT_OF_THE_ERROR_TERMINAL");
            dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_ELEC].HeaderCell.Value = ResourcesDat.Instance.GetResource("RADIO_OUTPUT_POWER");
            dgvIndividual.Rows[(int)enumRow.EN_UNIT_OPERATE_SET].HeaderCell.Value = ResourcesDat.Instance.GetResource("UNIT_OPERATION_POINT");
            dgvIndividual.Rows[(int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].HeaderCell.Value = ResourcesDat.Instance.GetResource("BATTER_MESH_METHOD");
            dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_FUNCTION_SWICH].HeaderCell.Value = ResourcesDat.Instance.GetResource("OUTPUT_FUNC_SWITCH");
            dgvIndividual.Rows[(int)enumRow.EN_TEMP_OFFSET].HeaderCell.Value = ResourcesDat.Instance.GetResource("TEMPERATURE_OFFSET");
            dgvIndividual.Rows[(int)enumRow.EN_HUMID_OFFSET].HeaderCell.Value = ResourcesDat.Instance.GetResource("HUMIDITY_OFFSET");
            // サイズ合わせ
            foreach (int RowCnt in Enum.GetValues(typeof(enumRow)))
            {
                // The divisor is fixed at 12 and uses integer division, so hidden rows still take
                // their share. For example, a client height of 500 gives rows of 41 pixels.
                dgvIndividual.Rows[RowCnt].Height = dgvIndividual.ClientSize.Height / 12;        // 表示行数で等分割
                dgvIndividual.Rows[RowCnt].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 14);
            }

            // 行数見出しのプロパティを設定するとデフォルトに戻る　ここで設定しておく必要がある
            dgvIndividual.RowHeadersDefaultCellStyle.Font = new Font(dgvIndividual.RowHeadersDefaultCellStyle.Font.FontFamily, 11);;
            dgvIndividual.RowHeadersWidth = 240;
            dgvIndividual.Columns[0].Width = 239;

            // 無線送信間隔、無線タイムアウト
            strSendInterval = ((null == strSendInterval) || ("" == strSendInterval)) ? "01:00" : strSendInterval;
            strErrorTimeout = ((null == strErrorTimeout) || ("" == strErrorTimeout)) ? "0" : strErrorTimeout;
            // The parent default, BIT_CLEAR_WORD_HOLD, appears only in the parent's four-item
            // list. The non-parent default, CLEAR_STRING_HALF_SIZE, appears in both lists. A value
            // assigned to a combo cell has to match one of its items to display.
            if (boParent)
            {
                strErrorData = ((null == strErrorData) || ("" == strErrorData)) ? ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD") : strErrorData;
            }
            else
            {
                strErrorData = ((null == strErrorData) || ("" == strErrorData)) ? ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE") : strErrorData;
            }
            strErrorOutput = ((null == strErrorOutput) || ("" == strErrorOutput)) ? ResourcesDat.Instance.GetResource("B_CONTACT") : strErrorOutput;
            // This default must equal one of the five fixed power strings added to the combo
            // below, character for character.
            strOutputElec = ((null == strOutputElec) || ("" == strOutputElec)) ? "6.3mW(8dBm)" : strOutputElec;
            strParentSendInterval = ((null == strParentSendInterval) || ("" == strParentSendInterval)) ? "01" : strParentSendInterval;
            strDelayTimer = ((null == strDelayTimer) || ("" == strDelayTimer)) ? "1" : strDelayTimer;
            strIODelay = ((null == strIODelay) || ("" == strIODelay)) ? "01" : strIODelay;
            // Only 0 maps to SLAVE_STATION; any other number, such as 2 or -1, shows
            // SLAVE_RELAY_STATION. btnOk_Click then writes back 1. The next two lines follow the
            // same 0/other rule.
            strUnitOperateSet = (0 == intUnitOperateSet) ? ResourcesDat.Instance.GetResource("SLAVE_STATION") : ResourcesDat.Instance.GetResource("SLAVE_RELAY_STATION");
            strBatteryDriveMeshSystem = (0 == intBatteryDriveMeshSystem) ? ResourcesDat.Instance.GetResource("START_UP_MESH") : ResourcesDat.Instance.GetResource("MOTION_MESH");
            strOutputFunctionSwich = (0 == intOutputFunctionSwich) ? ResourcesDat.Instance.GetResource("ERROR_OUTPUT") : ResourcesDat.Instance.GetResource("ALARM_OUTPUT_TRANSIENT");
            strTempOffset = ((null == strTempOffset) || ("" == strTempOffset)) ? "0" : strTempOffset;
            strHumidOffset = ((null == strHumidOffset) || ("" == strHumidOffset)) ? "0" : strHumidOffset;

            // TH1ユニット判定
            if ((strSN001_Router == strChildType) || (strSN001_EndDevice == strChildType) ||
                (strSN001_RouterSystem == strChildType) || (strSN001_EndDeviceSystem == strChildType))
            {
                boTh1 = true;
            }

            // 動作【有効/根元表示ならばDropDown 無効】（SW2100 #136）
            DataGridViewComboBoxCell m_comboBoxCell;
            // For a parent the operation row keeps its plain text cell and is hidden below, and no
            // value is written into it.
            if (!boParent)
            {
                m_comboBoxCell = new DataGridViewComboBoxCell();
                m_comboBoxCell.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("NORMAL_STATION"), ResourcesDat.Instance.GetResource("RELAY_STATION"), ResourcesDat.Instance.GetResource("RESERVED_STATION") });
                // Assigning a new cell replaces the default text cell in that position, which
                // turns the row into a drop-down. The validator has no case for these rows, so
                // their values are limited only by the item list.
                dgvIndividual[0, (int)enumRow.EN_OPERATION] = m_comboBoxCell;
            }
            // エラーデータの扱い【親局ではビット/ワード保持も選択可】
            m_comboBoxCell = new DataGridViewComboBoxCell();
            if (boParent)
            {
                m_comboBoxCell.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"), ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE"), ResourcesDat.Instance.GetResource("BIT_CLEAR_WORD_HOLD"), ResourcesDat.Instance.GetResource("WORD_CLEAR_BIT_HOLD") });
            }
            else
            {
                m_comboBoxCell.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("CLEAR_STRING_HALF_SIZE"), ResourcesDat.Instance.GetResource("HOLD_STRING_HALF_SIZE") });
            }
            dgvIndividual[0, (int)enumRow.EN_ERROR_DATA] = m_comboBoxCell;
            // The combo rows get an 11-point font instead of the 14-point font set in the sizing
            // loop, so their longer texts fit.
            this.dgvIndividual.Rows[(int)enumRow.EN_ERROR_DATA].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);
            // エラー端子の出力【親局では非表示】
            if (!boParent)
            {
                m_comboBoxCell = new DataGridViewComboBoxCell();
                m_comboBoxCell.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("LIVE_SIGNAL"), ResourcesDat.Instance.GetResource("A_CONTACT"), ResourcesDat.Instance.GetResource("B_CONTACT") });
                dgvIndividual[0, (int)enumRow.EN_ERROR_OUTPUT] = m_comboBoxCell;
            }
            // 無線出力電力
            m_comboBoxCell = new DataGridViewComboBoxCell();
            // The fixed power choices. Their exact strings are what strOutputElec holds after OK.
            m_comboBoxCell.Items.AddRange(new object[] { "0.6mW(-2dBm)", "1.6mW(2dBm)", "2.5mW(4dBm)", "4.0mW(6dBm)", "6.3mW(8dBm)" });
            dgvIndividual[0, (int)enumRow.EN_OUTPUT_ELEC] = m_comboBoxCell;
            this.dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_ELEC].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);
            // ユニットの動作設点
            m_comboBoxCell = new DataGridViewComboBoxCell();
            m_comboBoxCell.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("SLAVE_STATION"), ResourcesDat.Instance.GetResource("SLAVE_RELAY_STATION") });
            dgvIndividual[0, (int)enumRow.EN_UNIT_OPERATE_SET] = m_comboBoxCell;
            this.dgvIndividual.Rows[(int)enumRow.EN_UNIT_OPERATE_SET].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);
            // 電池駆動Mesh機能
            m_comboBoxCell = new DataGridViewComboBoxCell();
            m_comboBoxCell.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("START_UP_MESH"), ResourcesDat.Instance.GetResource("MOTION_MESH") });
            dgvIndividual[0, (int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM] = m_comboBoxCell;
            this.dgvIndividual.Rows[(int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);
            // 制御出力機能切替
            m_comboBoxCell = new DataGridViewComboBoxCell();
            m_comboBoxCell.Items.AddRange(new object[] { ResourcesDat.Instance.GetResource("ERROR_OUTPUT"), ResourcesDat.Instance.GetResource("ALARM_OUTPUT_TRANSIENT") });
            dgvIndividual[0, (int)enumRow.EN_OUTPUT_FUNCTION_SWICH] = m_comboBoxCell;
            this.dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_FUNCTION_SWICH].DefaultCellStyle.Font = new Font(dgvIndividual.Font.Name, 11);
            // 表示行の切替
            dgvIndividual.Rows[(int)enumRow.EN_OPERATION].Visible = !boParent;
            dgvIndividual.Rows[(int)enumRow.EN_SEND_INTERVAL].Visible = boSensorType && !boParent;
            dgvIndividual.Rows[(int)enumRow.EN_ERROR_TIMEOUT_SENSOR].Visible = boSensorType && !boParent && !boPL3;
            dgvIndividual.Rows[(int)enumRow.EN_ERROR_TIMEOUT_LEGACY].Visible = !boSensorType;
            // For TH1 units the temperature and humidity offset rows are left visible, because
            // they start visible. Every other unit type hides them in the else branch.
            if (boTh1)
            {
                // TH1ユニットではエラーデータの扱い～制御出力機能切替は非表示
                dgvIndividual.Rows[(int)enumRow.EN_ERROR_DATA].Visible = false;
                dgvIndividual.Rows[(int)enumRow.EN_ERROR_OUTPUT].Visible = false;
                dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_ELEC].Visible = false;
                dgvIndividual.Rows[(int)enumRow.EN_UNIT_OPERATE_SET].Visible = false;
                dgvIndividual.Rows[(int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].Visible = false;
                dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_FUNCTION_SWICH].Visible = false;
            }
            else
            {
                // ユニットの動作設点は検知間隔無線ユニットのみ
                dgvIndividual.Rows[(int)enumRow.EN_UNIT_OPERATE_SET].Visible = boSensorType;
                // エラー端子の出力は親局以外
                dgvIndividual.Rows[(int)enumRow.EN_ERROR_OUTPUT].Visible = !boParent;
                // バッテリー駆動Mesh機能はPL3のメッシュユニットのみ
                dgvIndividual.Rows[(int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].Visible = boMesh && boPL3;
                // 制御出力機能切替はPL3中継局のみ
                dgvIndividual.Rows[(int)enumRow.EN_OUTPUT_FUNCTION_SWICH].Visible = (m_strPL3_Router == strChildType);
                dgvIndividual.Rows[(int)enumRow.EN_TEMP_OFFSET].Visible = false;
                dgvIndividual.Rows[(int)enumRow.EN_HUMID_OFFSET].Visible = false;
            }

            // チャイルドユニットタイプ
            if (null == strChildType)
            {
                this.txtChildType.Text = strMaster;
            }
            else
            {
                this.txtChildType.Text = strChildType;
            }

            // 子局番号
            this.txtParameter.Text = strParameter;

            // 無線送信間隔
            this.dgvIndividual[0, (int)enumRow.EN_SEND_INTERVAL].Value = strSendInterval;

            // 無線タイムオーバ期間
            if (boSensorType)
            {
                this.dgvIndividual[0, (int)enumRow.EN_ERROR_TIMEOUT_SENSOR].Value = strErrorTimeout;
            }
            else
            {
                this.dgvIndividual[0, (int)enumRow.EN_ERROR_TIMEOUT_LEGACY].Value = strErrorTimeout;
            }
            if (!boParent)
            {
                this.dgvIndividual[0, (int)enumRow.EN_OPERATION].Value = strOperation;
            }
            this.dgvIndividual[0, (int)enumRow.EN_ERROR_DATA].Value = strErrorData;
            this.dgvIndividual[0, (int)enumRow.EN_ERROR_OUTPUT].Value = strErrorOutput;
            this.dgvIndividual[0, (int)enumRow.EN_OUTPUT_ELEC].Value = strOutputElec;
            this.dgvIndividual[0, (int)enumRow.EN_UNIT_OPERATE_SET].Value = strUnitOperateSet;
            this.dgvIndividual[0, (int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].Value = strBatteryDriveMeshSystem;
            this.dgvIndividual[0, (int)enumRow.EN_OUTPUT_FUNCTION_SWICH].Value = strOutputFunctionSwich;
            this.dgvIndividual[0, (int)enumRow.EN_TEMP_OFFSET].Value = strTempOffset;
            this.dgvIndividual[0, (int)enumRow.EN_HUMID_OFFSET].Value = strHumidOffset;
        }

        /// <summary>
        /// バリデーターてほーーー！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The switch uses only the row, because the grid has one value column. Rows without a
            // case, such as the combo rows and the operation row, accept any value. e.Cancel =
            // true keeps the user in the cell after the warning.
            switch (e.RowIndex)
            {
                case ((int)enumRow.EN_ERROR_TIMEOUT_LEGACY):
                    // タイムオーバ期間(秒)
                    try
                    {                        
                        // Accepts 0 to 999.9 inclusive. For example, "12.5" passes, while "1000"
                        // and "-1" fail. float.Parse treats a comma as a group separator in
                        // cultures that use one, so "1,5" could parse as 15; the IndexOf test
                        // rejects any comma.
                        string _strcheck = e.FormattedValue.ToString();
                        float _intcheck = float.Parse(_strcheck);
                        if ((_intcheck < m_TimeOutMin) || (m_TimeOutMax < _intcheck) || (-1 != _strcheck.IndexOf(",")))
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_6"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            e.Cancel = true;
                        }
                    }
                    catch//float.Parse失敗対応
                    {
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_6"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                    break;
                case ((int)enumRow.EN_ERROR_TIMEOUT_SENSOR):
                    // 無線タイムオーバ期間
                    try
                    {
                        // Whole numbers 0 to 250 inclusive. A decimal such as "1.5" makes
                        // int.Parse throw and is rejected in the catch.
                        string _strcheck = e.FormattedValue.ToString();
                        int _intcheck = int.Parse(_strcheck);
                        if (_intcheck < 0 || 250 < _intcheck)
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_26"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            e.Cancel = true;
                        }
                    }
                    catch//int.Parse失敗対応
                    {
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_26"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                    break;
                case (int)enumRow.EN_SEND_INTERVAL:
                    {
                        // The text must be "minutes:seconds" from 1:00 to 99:59, as
                        // bCheckMinute_Second checks. For example, "00:30" is rejected as below
                        // one minute.
                        string _stringValue = e.FormattedValue.ToString();
                        if (false == bCheckMinute_Second(_stringValue))
                        {
                            MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_51"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            e.Cancel = true;
                        }
                        break;
                    }
                case ((int)enumRow.EN_TEMP_OFFSET):
                    {
                        // オフセット値
                        if ((null != strChildType) &&
                            ((strSN001_Router == strChildType) || (strSN001_EndDevice == strChildType)))
                        {
                            try
                            {
                                string _strcheck = e.FormattedValue.ToString();
                                float _intcheck = float.Parse(_strcheck);
                                // The limits are inclusive, so -99.9 and 99.9 pass and 100 fails.
                                // The humidity case below applies the same range with its own
                                // message.
                                if ((_intcheck < float.Parse("-99.9")) || (float.Parse("99.9") < _intcheck))
                                {
                                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_18"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    e.Cancel = true;
                                }
                            }
                            catch//float.Parse失敗対応
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_18"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                e.Cancel = true;
                            }
                        }
                        break;
                    }
                case ((int)enumRow.EN_HUMID_OFFSET):
                    {
                        // オフセット値
                        if ((null != strChildType) &&
                            ((strSN001_Router == strChildType) || (strSN001_EndDevice == strChildType)))
                        {
                            try
                            {
                                string _strcheck = e.FormattedValue.ToString();
                                float _intcheck = float.Parse(_strcheck);
                                if ((_intcheck < float.Parse("-99.9")) || (float.Parse("99.9") < _intcheck))
                                {
                                    MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_28"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    e.Cancel = true;
                                }
                            }
                            catch//float.Parse失敗対応
                            {
                                MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_28"), strDialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                e.Cancel = true;
                            }
                        }
                        break;
                    }
            }
            return;
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs when OK is clicked, before FormClosing asks for confirmation, so the properties
            // hold the grid values even if the user then keeps the dialog open. For a parent,
            // strOperation is left as the caller set it.
            if (false == boParent)
            {
                strOperation = dgvIndividual[0, (int)enumRow.EN_OPERATION].Value.ToString();
            }
            strSendInterval = dgvIndividual[0, (int)enumRow.EN_SEND_INTERVAL].Value.ToString();
            if (boSensorType)
            {
                // The value is read from the same timeout row that Load filled for this
                // boSensorType, so the value makes a round trip.
                strErrorTimeout = dgvIndividual[0, (int)enumRow.EN_ERROR_TIMEOUT_SENSOR].Value.ToString();
            }
            else
            {
                strErrorTimeout = dgvIndividual[0, (int)enumRow.EN_ERROR_TIMEOUT_LEGACY].Value.ToString();
            }
            strErrorData = dgvIndividual[0, (int)enumRow.EN_ERROR_DATA].Value.ToString();
            strErrorOutput = dgvIndividual[0, (int)enumRow.EN_ERROR_OUTPUT].Value.ToString();
            strOutputElec = dgvIndividual[0, (int)enumRow.EN_OUTPUT_ELEC].Value.ToString();
            // Display text maps back to numbers: only the first item's text gives 0, and anything
            // else gives 1. The next two settings follow the same rule, mirroring the mapping in
            // Load.
            intUnitOperateSet = (dgvIndividual[0, (int)enumRow.EN_UNIT_OPERATE_SET].Value.ToString() == ResourcesDat.Instance.GetResource("SLAVE_STATION"))
                                    ? 0 : 1;
            intBatteryDriveMeshSystem = (dgvIndividual[0, (int)enumRow.EN_BATTERY_DRIVEMESH_SYSTEM].Value.ToString() == ResourcesDat.Instance.GetResource("START_UP_MESH"))
                                    ? 0 : 1;

            intOutputFunctionSwich = (dgvIndividual[0, (int)enumRow.EN_OUTPUT_FUNCTION_SWICH].Value.ToString() == ResourcesDat.Instance.GetResource("ERROR_OUTPUT"))
                                    ? 0 : 1;
            // Offsets are copied back as text whether or not their rows were visible or validated.
            strTempOffset = dgvIndividual[0, (int)enumRow.EN_TEMP_OFFSET].Value.ToString();
            strHumidOffset = dgvIndividual[0, (int)enumRow.EN_HUMID_OFFSET].Value.ToString();
        }
        #endregion

        #region IndicidualSetting-Local Operation
        /// <summary>
        /// 分秒で時間指定されたものが目的の範囲内（1分以上）にあるかを返す。
        /// ":" 区切り表記対応。
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        private bool bCheckMinute_Second(string strTarget)
        {
            // Splits on ":" and needs exactly two integer parts. Minutes must be 0 to 99 and
            // seconds 0 to 59, and the total must be at least 60 seconds. "01:30" gives 1*60+30 =
            // 90 and passes. "1:2:3" has three parts and fails.
            bool bresult = false;
            string[] bsep1 = { ":" };
            string[] strResultString = strTarget.Split(bsep1, StringSplitOptions.None);
            int intMinute = 0;
            int intSecond = 0;
            int intTotalMinute = 0;

            if ((2 == strResultString.Length) &&
                (true == int.TryParse(strResultString[0], out intMinute)) &&
                (true == int.TryParse(strResultString[1], out intSecond)))
            {
                if ((0 <= intSecond) && (intSecond < 60) &&
                    (0 <= intMinute) && (intMinute < 100))
                {
                    // intTotalMinute actually holds seconds, which is why it is compared with 60
                    // and with 60*99+59 = 5999 ("99:59").
                    intTotalMinute = intSecond + (intMinute * 60);
                    if ((60 <= intTotalMinute) && (intTotalMinute <= (60 * 99 + 59)))
                    {
                        bresult = true;
                    }
                    else
                    {
                        bresult = false;
                    }
                }
                else
                {
                    bresult = false;
                }
            }
            else
            {
                bresult = false;
            }
            return bresult;
        }

        /// <summary>
        /// 無線送信間隔用検査 1分以下(60秒)対応
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        private bool bCheckMinute_Second2(string strTarget)
        {
            // The same parsing and part limits as bCheckMinute_Second, but with no lower bound on
            // the total. "00:00" passes here, while "99:59" (5999 seconds) is still the maximum.
            bool bresult = false;
            string[] bsep1 = { ":" };
            string[] strResultString = strTarget.Split(bsep1, StringSplitOptions.None);
            int intMinute = 0;
            int intSecond = 0;
            int intTotalMinute = 0;

            if ((2 == strResultString.Length) &&
                (true == int.TryParse(strResultString[0], out intMinute)) &&
                (true == int.TryParse(strResultString[1], out intSecond)))
            {
                if ((0 <= intSecond) && (intSecond < 60) &&
                    (0 <= intMinute) && (intMinute < 100))
                {
                    intTotalMinute = intSecond + (intMinute * 60);
                    if (intTotalMinute <= (60 * 99 + 59))
                    {
                        bresult = true;
                    }
                    else
                    {
                        bresult = false;
                    }
                }
                else
                {
                    bresult = false;
                }
            }
            else
            {
                bresult = false;
            }
            return bresult;
        }

        /// <summary>
        /// （分）入力タイムオーバ期間用
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        private bool bCheckMinute_Second3(string strTarget)
        {
            // Accepts a plain whole number of minutes from 0 to 60 inclusive. "60" passes, and
            // "61" and "1.5" fail.
            int bmin = 0;
            bool bresult = int.TryParse(strTarget, out bmin);

            if(bresult)
            {
                bresult = (0 <= bmin) && (bmin <= 60);
            }

            return bresult;
        }
        #endregion

        #region Event
        /// <summary>
        ///  クリックでドロップダウンする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvIndividual_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row or column index -1 means a header was clicked, which is skipped. Any click
                // on a value cell marks the dialog as edited for the Cancel confirmation in
                // FormClosing, and m_bCommited is never cleared.
                if ((0 <= e.RowIndex) && (0 <= e.ColumnIndex))
                {
                    m_bCommited = true;
                    dgvIndividual.BeginEdit(true);
                    // For text cells the editing control is not a combo box editor, so the cast
                    // gives null. Setting DroppedDown then throws, and the empty catch absorbs it,
                    // leaving the text editor open. Combo cells open their lists with one click.
                    DataGridViewComboBoxEditingControl CB = dgvIndividual.EditingControl as DataGridViewComboBoxEditingControl;
                    CB.DroppedDown = true;
                }
            }
            catch
            {
            }
        }
        private void IndividualSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_TitleString = ResourcesDat.Instance.GetResource("SWL90_UTILITY_VERSION") + ver.ProductMajorPart.ToString() + "."
                                                                                   + ver.ProductMinorPart.ToString() + "."
                                                                                   + ver.ProductPrivatePart.ToString();

            // Cancel covers the Cancel button, the Esc key through CancelButton, and the close
            // box. OK comes from btnOk through its DialogResult. Other results close without any
            // question.
            switch (DialogResult)
            {
                case DialogResult.Cancel:
                    // Closing is stopped only if the user answers Cancel to both MESSAGE_32 boxes
                    // in a row. Answering OK to either one lets the form close. Without any prior
                    // cell click, Cancel closes at once.
                    if (m_bCommited)
                    {
                        if (DialogResult.Cancel == MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_32"), m_TitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        {
                            if ((DialogResult.Cancel == MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_32"), strDialogCommonTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)))
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    break;
                case DialogResult.OK:
                    // Answering Cancel keeps the dialog open, but btnOk_Click has already copied
                    // the grid into the properties.
                    if (DialogResult.Cancel == MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_33"), m_TitleString, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        e.Cancel = true;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
