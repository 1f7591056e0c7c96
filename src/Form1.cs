/*
 * Builds the main form's starting state. It reads display strings from the ResourcesDat singleton
 * and lays out the ordered table of parameter names. It allocates every per-group and per-child
 * buffer with a first dimension of one, so index 0 is the only group, and fills communication
 * settings with fixed text defaults in five identical rows. After InitializeComponent and
 * SetResource, it copies designer controls into single-slot wrapper arrays, fills three nested
 * lists with zeros, turns on double buffering for five grids and hides the twelve radio buttons.
 * The control wiring must come after InitializeComponent, and every radio-button slot must be
 * filled before the hide loop.
 */
using System.Management;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SWL31_UT
{
    /// <summary>
    /// Main form of the application
    /// </summary>
    public partial class Form1 : Form
    {
        #region Constructor

        /// <summary>
        /// The constructor works in a fixed order: resource strings first, then the name table,
        /// then every data buffer, then InitializeComponent and SetResource, and only after that
        /// the copying of control fields into wrapper arrays. Reordering so that a wrapper array is
        /// filled before it is allocated would throw a NullReferenceException. Copying a control
        /// field before InitializeComponent would store whatever that field held at that moment.
        /// </summary>
        public Form1()
        {
            // Resource parse
            m_str1EFrame = ResourcesDat.Instance.GetResource("PROTCOL_1E_FRAME");
            // Each GetResource call here passes a fixed key string and stores the returned text in
            // its own field. The key must match an entry in the resource set exactly, spelling
            // included, so keys are kept as they stand even where they look unusual.
            m_str3EFrame = ResourcesDat.Instance.GetResource("PROTCOL_3E_FRAME");
            // The version text is kept in its own field, separate from the common dialog title
            // that is read further down with a different key.
            m_TitleString = ResourcesDat.Instance.GetResource("SWL90_UTILITY_VERSION");
            // The two polling keys, here and on the next line, and the two transient keys after
            // them give four separate fields, one text per communication type.
            m_strLegacyType = ResourcesDat.Instance.GetResource("POLLING_COMMUNICATION_NO_PATH_INFORMATION");
            // This key differs from the one above only in its suffix, so each of the two polling
            // variants gets its own field.
            m_strLegacyType2 = ResourcesDat.Instance.GetResource("POLLING_COMMUNICATION_WITH_ROUTE_INFORMATION");
            // The first of the two transient communication texts; its partner is read on the next
            // line.
            m_strSensorType = ResourcesDat.Instance.GetResource("TRANSIENT_COMMUNICATION_NO_PATH_INFORMATION");
            // The key is passed to GetResource exactly as written. Any change to its characters
            // looks up a different resource entry.
            m_strSensorType2 = ResourcesDat.Instance.GetResource("TRANSIENT_COMMUNICATION_WITH_ROUTE INFORMATION");
            // The three device-role texts, here and on the next two lines, are read with separate
            // keys and held in separate fields.
            m_strR4ML = ResourcesDat.Instance.GetResource("SWL90_R4ML_SLAVE_RELAY_STATION");
            // A relay station role text that sits beside the slave text read on the next line.
            m_strSN001_Router = ResourcesDat.Instance.GetResource("SWL90_TH1_RELAY_STATION");
            // The last resource lookup before the parameter table. The dialog title is read later,
            // after the name table and the radio-button array are created.
            m_strSN001_EndDevice = ResourcesDat.Instance.GetResource("SWL90_TH1E_SLAVE");
            // An ordered table of parameter names built from constant fields, 1022 entries in all,
            // with an empty entry at index 0 and another at the end (index 1021). The names run in
            // a fixed order. P201_Unid sits at index 38, and each P2nn block of 19 names (Unid,
            // id1, id2, b, d, C, HoP1 to HoP5, r, rT, SA, TP, oF1 to oF4) follows the one before.
            // Block k therefore starts at 38 + 19 × (k − 1); for P240, k = 40 and the start is
            // 779. Inserting or removing a name shifts the index of every later entry by one.
            m_strParameterList = new string[] { "",
                                                m_ConstString_P_SENSOR_NAME,
                                                m_ConstString_P101_b,
                                                m_ConstString_P101_d,
                                                m_ConstString_P102_id1,
                                                m_ConstString_P102_id2,
                                                m_ConstString_P103,
                                                m_ConstString_P104,
                                                m_ConstString_P106,
                                                m_ConstString_P107_F,
                                                m_ConstString_P107_C1,
                                                m_ConstString_P108,
                                                m_ConstString_P109,
                                                m_ConstString_P110,
                                                m_ConstString_P111,
                                                m_ConstString_P112,
                                                m_ConstString_P113,
                                                m_ConstString_P114,
                                                m_ConstString_P115,
                                                m_ConstString_P116,
                                                m_ConstString_P117,
                                                m_ConstString_P121_Ad12,
                                                m_ConstString_P121_Ad34,
                                                m_ConstString_P121_Ad56,
                                                m_ConstString_P122_iP1,
                                                m_ConstString_P122_iP2,
                                                m_ConstString_P122_iP3,
                                                m_ConstString_P122_iP4,
                                                m_ConstString_P122_Pt,
                                                m_ConstString_P123_Sb1,
                                                m_ConstString_P123_Sb2,
                                                m_ConstString_P123_Sb3,
                                                m_ConstString_P123_Sb4,
                                                m_ConstString_P131,
                                                m_ConstString_P132,
                                                m_ConstString_P132_PL2,
                                                m_ConstString_P198,
                                                m_ConstString_P199,
                                                m_ConstString_P201_Unid,
                                                m_ConstString_P201_id1,
                                                m_ConstString_P201_id2,
                                                m_ConstString_P201_b,
                                                m_ConstString_P201_d,
                                                m_ConstString_P201_C,
                                                m_ConstString_P201_HoP1,
                                                m_ConstString_P201_HoP2,
                                                m_ConstString_P201_HoP3,
                                                m_ConstString_P201_HoP4,
                                                m_ConstString_P201_HoP5,
                                                m_ConstString_P201_r,
                                                m_ConstString_P201_rT,
                                                m_ConstString_P201SA,
                                                m_ConstString_P201TP,
                                                m_ConstString_P201oF1,
                                                m_ConstString_P201oF2,
                                                m_ConstString_P201oF3,
                                                m_ConstString_P201oF4,
                                                m_ConstString_P202_Unid,
                                                m_ConstString_P202_id1,
                                                m_ConstString_P202_id2,
                                                m_ConstString_P202_b,
                                                m_ConstString_P202_d,
                                                m_ConstString_P202_C,
                                                m_ConstString_P202_HoP1,
                                                m_ConstString_P202_HoP2,
                                                m_ConstString_P202_HoP3,
                                                m_ConstString_P202_HoP4,
                                                m_ConstString_P202_HoP5,
                                                m_ConstString_P202_r,
                                                m_ConstString_P202_rT,
                                                m_ConstString_P202SA,
                                                m_ConstString_P202TP,
                                                m_ConstString_P202oF1,
                                                m_ConstString_P202oF2,
                                                m_ConstString_P202oF3,
                                                m_ConstString_P202oF4,
                                                m_ConstString_P203_Unid,
                                                m_ConstString_P203_id1,
                                                m_ConstString_P203_id2,
                                                m_ConstString_P203_b,
                                                m_ConstString_P203_d,
                                                m_ConstString_P203_C,
                                                m_ConstString_P203_HoP1,
                                                m_ConstString_P203_HoP2,
                                                m_ConstString_P203_HoP3,
                                                m_ConstString_P203_HoP4,
                                                m_ConstString_P203_HoP5,
                                                m_ConstString_P203_r,
                                                m_ConstString_P203_rT,
                                                m_ConstString_P203SA,
                                                m_ConstString_P203TP,
                                                m_ConstString_P203oF1,
                                                m_ConstString_P203oF2,
                                                m_ConstString_P203oF3,
                                                m_ConstString_P203oF4,
                                                m_ConstString_P204_Unid,
                                                m_ConstString_P204_id1,
                                                m_ConstString_P204_id2,
                                                m_ConstString_P204_b,
                                                m_ConstString_P204_d,
                                                m_ConstString_P204_C,
                                                m_ConstString_P204_HoP1,
                                                m_ConstString_P204_HoP2,
                                                m_ConstString_P204_HoP3,
                                                m_ConstString_P204_HoP4,
                                                m_ConstString_P204_HoP5,
                                                m_ConstString_P204_r,
                                                m_ConstString_P204_rT,
                                                m_ConstString_P204SA,
                                                m_ConstString_P204TP,
                                                m_ConstString_P204oF1,
                                                m_ConstString_P204oF2,
                                                m_ConstString_P204oF3,
                                                m_ConstString_P204oF4,
                                                m_ConstString_P205_Unid,
                                                m_ConstString_P205_id1,
                                                m_ConstString_P205_id2,
                                                m_ConstString_P205_b,
                                                m_ConstString_P205_d,
                                                m_ConstString_P205_C,
                                                m_ConstString_P205_HoP1,
                                                m_ConstString_P205_HoP2,
                                                m_ConstString_P205_HoP3,
                                                m_ConstString_P205_HoP4,
                                                m_ConstString_P205_HoP5,
                                                m_ConstString_P205_r,
                                                m_ConstString_P205_rT,
                                                m_ConstString_P205SA,
                                                m_ConstString_P205TP,
                                                m_ConstString_P205oF1,
                                                m_ConstString_P205oF2,
                                                m_ConstString_P205oF3,
                                                m_ConstString_P205oF4,
                                                m_ConstString_P206_Unid,
                                                m_ConstString_P206_id1,
                                                m_ConstString_P206_id2,
                                                m_ConstString_P206_b,
                                                m_ConstString_P206_d,
                                                m_ConstString_P206_C,
                                                m_ConstString_P206_HoP1,
                                                m_ConstString_P206_HoP2,
                                                m_ConstString_P206_HoP3,
                                                m_ConstString_P206_HoP4,
                                                m_ConstString_P206_HoP5,
                                                m_ConstString_P206_r,
                                                m_ConstString_P206_rT,
                                                m_ConstString_P206SA,
                                                m_ConstString_P206TP,
                                                m_ConstString_P206oF1,
                                                m_ConstString_P206oF2,
                                                m_ConstString_P206oF3,
                                                m_ConstString_P206oF4,
                                                m_ConstString_P207_Unid,
                                                m_ConstString_P207_id1,
                                                m_ConstString_P207_id2,
                                                m_ConstString_P207_b,
                                                m_ConstString_P207_d,
                                                m_ConstString_P207_C,
                                                m_ConstString_P207_HoP1,
                                                m_ConstString_P207_HoP2,
                                                m_ConstString_P207_HoP3,
                                                m_ConstString_P207_HoP4,
                                                m_ConstString_P207_HoP5,
                                                m_ConstString_P207_r,
                                                m_ConstString_P207_rT,
                                                m_ConstString_P207SA,
                                                m_ConstString_P207TP,
                                                m_ConstString_P207oF1,
                                                m_ConstString_P207oF2,
                                                m_ConstString_P207oF3,
                                                m_ConstString_P207oF4,
                                                m_ConstString_P208_Unid,
                                                m_ConstString_P208_id1,
                                                m_ConstString_P208_id2,
                                                m_ConstString_P208_b,
                                                m_ConstString_P208_d,
                                                m_ConstString_P208_C,
                                                m_ConstString_P208_HoP1,
                                                m_ConstString_P208_HoP2,
                                                m_ConstString_P208_HoP3,
                                                m_ConstString_P208_HoP4,
                                                m_ConstString_P208_HoP5,
                                                m_ConstString_P208_r,
                                                m_ConstString_P208_rT,
                                                m_ConstString_P208SA,
                                                m_ConstString_P208TP,
                                                m_ConstString_P208oF1,
                                                m_ConstString_P208oF2,
                                                m_ConstString_P208oF3,
                                                m_ConstString_P208oF4,
                                                m_ConstString_P209_Unid,
                                                m_ConstString_P209_id1,
                                                m_ConstString_P209_id2,
                                                m_ConstString_P209_b,
                                                m_ConstString_P209_d,
                                                m_ConstString_P209_C,
                                                m_ConstString_P209_HoP1,
                                                m_ConstString_P209_HoP2,
                                                m_ConstString_P209_HoP3,
                                                m_ConstString_P209_HoP4,
                                                m_ConstString_P209_HoP5,
                                                m_ConstString_P209_r,
                                                m_ConstString_P209_rT,
                                                m_ConstString_P209SA,
                                                m_ConstString_P209TP,
                                                m_ConstString_P209oF1,
                                                m_ConstString_P209oF2,
                                                m_ConstString_P209oF3,
                                                m_ConstString_P209oF4,
                                                m_ConstString_P210_Unid,
                                                m_ConstString_P210_id1,
                                                m_ConstString_P210_id2,
                                                m_ConstString_P210_b,
                                                m_ConstString_P210_d,
                                                m_ConstString_P210_C,
                                                m_ConstString_P210_HoP1,
                                                m_ConstString_P210_HoP2,
                                                m_ConstString_P210_HoP3,
                                                m_ConstString_P210_HoP4,
                                                m_ConstString_P210_HoP5,
                                                m_ConstString_P210_r,
                                                m_ConstString_P210_rT,
                                                m_ConstString_P210SA,
                                                m_ConstString_P210TP,
                                                m_ConstString_P210oF1,
                                                m_ConstString_P210oF2,
                                                m_ConstString_P210oF3,
                                                m_ConstString_P210oF4,
                                                m_ConstString_P211_Unid,
                                                m_ConstString_P211_id1,
                                                m_ConstString_P211_id2,
                                                m_ConstString_P211_b,
                                                m_ConstString_P211_d,
                                                m_ConstString_P211_C,
                                                m_ConstString_P211_HoP1,
                                                m_ConstString_P211_HoP2,
                                                m_ConstString_P211_HoP3,
                                                m_ConstString_P211_HoP4,
                                                m_ConstString_P211_HoP5,
                                                m_ConstString_P211_r,
                                                m_ConstString_P211_rT,
                                                m_ConstString_P211SA,
                                                m_ConstString_P211TP,
                                                m_ConstString_P211oF1,
                                                m_ConstString_P211oF2,
                                                m_ConstString_P211oF3,
                                                m_ConstString_P211oF4,
                                                m_ConstString_P212_Unid,
                                                m_ConstString_P212_id1,
                                                m_ConstString_P212_id2,
                                                m_ConstString_P212_b,
                                                m_ConstString_P212_d,
                                                m_ConstString_P212_C,
                                                m_ConstString_P212_HoP1,
                                                m_ConstString_P212_HoP2,
                                                m_ConstString_P212_HoP3,
                                                m_ConstString_P212_HoP4,
                                                m_ConstString_P212_HoP5,
                                                m_ConstString_P212_r,
                                                m_ConstString_P212_rT,
                                                m_ConstString_P212SA,
                                                m_ConstString_P212TP,
                                                m_ConstString_P212oF1,
                                                m_ConstString_P212oF2,
                                                m_ConstString_P212oF3,
                                                m_ConstString_P212oF4,
                                                m_ConstString_P213_Unid,
                                                m_ConstString_P213_id1,
                                                m_ConstString_P213_id2,
                                                m_ConstString_P213_b,
                                                m_ConstString_P213_d,
                                                m_ConstString_P213_C,
                                                m_ConstString_P213_HoP1,
                                                m_ConstString_P213_HoP2,
                                                m_ConstString_P213_HoP3,
                                                m_ConstString_P213_HoP4,
                                                m_ConstString_P213_HoP5,
                                                m_ConstString_P213_r,
                                                m_ConstString_P213_rT,
                                                m_ConstString_P213SA,
                                                m_ConstString_P213TP,
                                                m_ConstString_P213oF1,
                                                m_ConstString_P213oF2,
                                                m_ConstString_P213oF3,
                                                m_ConstString_P213oF4,
                                                m_ConstString_P214_Unid,
                                                m_ConstString_P214_id1,
                                                m_ConstString_P214_id2,
                                                m_ConstString_P214_b,
                                                m_ConstString_P214_d,
                                                m_ConstString_P214_C,
                                                m_ConstString_P214_HoP1,
                                                m_ConstString_P214_HoP2,
                                                m_ConstString_P214_HoP3,
                                                m_ConstString_P214_HoP4,
                                                m_ConstString_P214_HoP5,
                                                m_ConstString_P214_r,
                                                m_ConstString_P214_rT,
                                                m_ConstString_P214SA,
                                                m_ConstString_P214TP,
                                                m_ConstString_P214oF1,
                                                m_ConstString_P214oF2,
                                                m_ConstString_P214oF3,
                                                m_ConstString_P214oF4,
                                                m_ConstString_P215_Unid,
                                                m_ConstString_P215_id1,
                                                m_ConstString_P215_id2,
                                                m_ConstString_P215_b,
                                                m_ConstString_P215_d,
                                                m_ConstString_P215_C,
                                                m_ConstString_P215_HoP1,
                                                m_ConstString_P215_HoP2,
                                                m_ConstString_P215_HoP3,
                                                m_ConstString_P215_HoP4,
                                                m_ConstString_P215_HoP5,
                                                m_ConstString_P215_r,
                                                m_ConstString_P215_rT,
                                                m_ConstString_P215SA,
                                                m_ConstString_P215TP,
                                                m_ConstString_P215oF1,
                                                m_ConstString_P215oF2,
                                                m_ConstString_P215oF3,
                                                m_ConstString_P215oF4,
                                                m_ConstString_P216_Unid,
                                                m_ConstString_P216_id1,
                                                m_ConstString_P216_id2,
                                                m_ConstString_P216_b,
                                                m_ConstString_P216_d,
                                                m_ConstString_P216_C,
                                                m_ConstString_P216_HoP1,
                                                m_ConstString_P216_HoP2,
                                                m_ConstString_P216_HoP3,
                                                m_ConstString_P216_HoP4,
                                                m_ConstString_P216_HoP5,
                                                m_ConstString_P216_r,
                                                m_ConstString_P216_rT,
                                                m_ConstString_P216SA,
                                                m_ConstString_P216TP,
                                                m_ConstString_P216oF1,
                                                m_ConstString_P216oF2,
                                                m_ConstString_P216oF3,
                                                m_ConstString_P216oF4,
                                                m_ConstString_P217_Unid,
                                                m_ConstString_P217_id1,
                                                m_ConstString_P217_id2,
                                                m_ConstString_P217_b,
                                                m_ConstString_P217_d,
                                                m_ConstString_P217_C,
                                                m_ConstString_P217_HoP1,
                                                m_ConstString_P217_HoP2,
                                                m_ConstString_P217_HoP3,
                                                m_ConstString_P217_HoP4,
                                                m_ConstString_P217_HoP5,
                                                m_ConstString_P217_r,
                                                m_ConstString_P217_rT,
                                                m_ConstString_P217SA,
                                                m_ConstString_P217TP,
                                                m_ConstString_P217oF1,
                                                m_ConstString_P217oF2,
                                                m_ConstString_P217oF3,
                                                m_ConstString_P217oF4,
                                                m_ConstString_P218_Unid,
                                                m_ConstString_P218_id1,
                                                m_ConstString_P218_id2,
                                                m_ConstString_P218_b,
                                                m_ConstString_P218_d,
                                                m_ConstString_P218_C,
                                                m_ConstString_P218_HoP1,
                                                m_ConstString_P218_HoP2,
                                                m_ConstString_P218_HoP3,
                                                m_ConstString_P218_HoP4,
                                                m_ConstString_P218_HoP5,
                                                m_ConstString_P218_r,
                                                m_ConstString_P218_rT,
                                                m_ConstString_P218SA,
                                                m_ConstString_P218TP,
                                                m_ConstString_P218oF1,
                                                m_ConstString_P218oF2,
                                                m_ConstString_P218oF3,
                                                m_ConstString_P218oF4,
                                                m_ConstString_P219_Unid,
                                                m_ConstString_P219_id1,
                                                m_ConstString_P219_id2,
                                                m_ConstString_P219_b,
                                                m_ConstString_P219_d,
                                                m_ConstString_P219_C,
                                                m_ConstString_P219_HoP1,
                                                m_ConstString_P219_HoP2,
                                                m_ConstString_P219_HoP3,
                                                m_ConstString_P219_HoP4,
                                                m_ConstString_P219_HoP5,
                                                m_ConstString_P219_r,
                                                m_ConstString_P219_rT,
                                                m_ConstString_P219SA,
                                                m_ConstString_P219TP,
                                                m_ConstString_P219oF1,
                                                m_ConstString_P219oF2,
                                                m_ConstString_P219oF3,
                                                m_ConstString_P219oF4,
                                                m_ConstString_P220_Unid,
                                                m_ConstString_P220_id1,
                                                m_ConstString_P220_id2,
                                                m_ConstString_P220_b,
                                                m_ConstString_P220_d,
                                                m_ConstString_P220_C,
                                                m_ConstString_P220_HoP1,
                                                m_ConstString_P220_HoP2,
                                                m_ConstString_P220_HoP3,
                                                m_ConstString_P220_HoP4,
                                                m_ConstString_P220_HoP5,
                                                m_ConstString_P220_r,
                                                m_ConstString_P220_rT,
                                                m_ConstString_P220SA,
                                                m_ConstString_P220TP,
                                                m_ConstString_P220oF1,
                                                m_ConstString_P220oF2,
                                                m_ConstString_P220oF3,
                                                m_ConstString_P220oF4,
                                                m_ConstString_P221_Unid,
                                                m_ConstString_P221_id1,
                                                m_ConstString_P221_id2,
                                                m_ConstString_P221_b,
                                                m_ConstString_P221_d,
                                                m_ConstString_P221_C,
                                                m_ConstString_P221_HoP1,
                                                m_ConstString_P221_HoP2,
                                                m_ConstString_P221_HoP3,
                                                m_ConstString_P221_HoP4,
                                                m_ConstString_P221_HoP5,
                                                m_ConstString_P221_r,
                                                m_ConstString_P221_rT,
                                                m_ConstString_P221SA,
                                                m_ConstString_P221TP,
                                                m_ConstString_P221oF1,
                                                m_ConstString_P221oF2,
                                                m_ConstString_P221oF3,
                                                m_ConstString_P221oF4,
                                                m_ConstString_P222_Unid,
                                                m_ConstString_P222_id1,
                                                m_ConstString_P222_id2,
                                                m_ConstString_P222_b,
                                                m_ConstString_P222_d,
                                                m_ConstString_P222_C,
                                                m_ConstString_P222_HoP1,
                                                m_ConstString_P222_HoP2,
                                                m_ConstString_P222_HoP3,
                                                m_ConstString_P222_HoP4,
                                                m_ConstString_P222_HoP5,
                                                m_ConstString_P222_r,
                                                m_ConstString_P222_rT,
                                                m_ConstString_P222SA,
                                                m_ConstString_P222TP,
                                                m_ConstString_P222oF1,
                                                m_ConstString_P222oF2,
                                                m_ConstString_P222oF3,
                                                m_ConstString_P222oF4,
                                                m_ConstString_P223_Unid,
                                                m_ConstString_P223_id1,
                                                m_ConstString_P223_id2,
                                                m_ConstString_P223_b,
                                                m_ConstString_P223_d,
                                                m_ConstString_P223_C,
                                                m_ConstString_P223_HoP1,
                                                m_ConstString_P223_HoP2,
                                                m_ConstString_P223_HoP3,
                                                m_ConstString_P223_HoP4,
                                                m_ConstString_P223_HoP5,
                                                m_ConstString_P223_r,
                                                m_ConstString_P223_rT,
                                                m_ConstString_P223SA,
                                                m_ConstString_P223TP,
                                                m_ConstString_P223oF1,
                                                m_ConstString_P223oF2,
                                                m_ConstString_P223oF3,
                                                m_ConstString_P223oF4,
                                                m_ConstString_P224_Unid,
                                                m_ConstString_P224_id1,
                                                m_ConstString_P224_id2,
                                                m_ConstString_P224_b,
                                                m_ConstString_P224_d,
                                                m_ConstString_P224_C,
                                                m_ConstString_P224_HoP1,
                                                m_ConstString_P224_HoP2,
                                                m_ConstString_P224_HoP3,
                                                m_ConstString_P224_HoP4,
                                                m_ConstString_P224_HoP5,
                                                m_ConstString_P224_r,
                                                m_ConstString_P224_rT,
                                                m_ConstString_P224SA,
                                                m_ConstString_P224TP,
                                                m_ConstString_P224oF1,
                                                m_ConstString_P224oF2,
                                                m_ConstString_P224oF3,
                                                m_ConstString_P224oF4,
                                                m_ConstString_P225_Unid,
                                                m_ConstString_P225_id1,
                                                m_ConstString_P225_id2,
                                                m_ConstString_P225_b,
                                                m_ConstString_P225_d,
                                                m_ConstString_P225_C,
                                                m_ConstString_P225_HoP1,
                                                m_ConstString_P225_HoP2,
                                                m_ConstString_P225_HoP3,
                                                m_ConstString_P225_HoP4,
                                                m_ConstString_P225_HoP5,
                                                m_ConstString_P225_r,
                                                m_ConstString_P225_rT,
                                                m_ConstString_P225SA,
                                                m_ConstString_P225TP,
                                                m_ConstString_P225oF1,
                                                m_ConstString_P225oF2,
                                                m_ConstString_P225oF3,
                                                m_ConstString_P225oF4,
                                                m_ConstString_P226_Unid,
                                                m_ConstString_P226_id1,
                                                m_ConstString_P226_id2,
                                                m_ConstString_P226_b,
                                                m_ConstString_P226_d,
                                                m_ConstString_P226_C,
                                                m_ConstString_P226_HoP1,
                                                m_ConstString_P226_HoP2,
                                                m_ConstString_P226_HoP3,
                                                m_ConstString_P226_HoP4,
                                                m_ConstString_P226_HoP5,
                                                m_ConstString_P226_r,
                                                m_ConstString_P226_rT,
                                                m_ConstString_P226SA,
                                                m_ConstString_P226TP,
                                                m_ConstString_P226oF1,
                                                m_ConstString_P226oF2,
                                                m_ConstString_P226oF3,
                                                m_ConstString_P226oF4,
                                                m_ConstString_P227_Unid,
                                                m_ConstString_P227_id1,
                                                m_ConstString_P227_id2,
                                                m_ConstString_P227_b,
                                                m_ConstString_P227_d,
                                                m_ConstString_P227_C,
                                                m_ConstString_P227_HoP1,
                                                m_ConstString_P227_HoP2,
                                                m_ConstString_P227_HoP3,
                                                m_ConstString_P227_HoP4,
                                                m_ConstString_P227_HoP5,
                                                m_ConstString_P227_r,
                                                m_ConstString_P227_rT,
                                                m_ConstString_P227SA,
                                                m_ConstString_P227TP,
                                                m_ConstString_P227oF1,
                                                m_ConstString_P227oF2,
                                                m_ConstString_P227oF3,
                                                m_ConstString_P227oF4,
                                                m_ConstString_P228_Unid,
                                                m_ConstString_P228_id1,
                                                m_ConstString_P228_id2,
                                                m_ConstString_P228_b,
                                                m_ConstString_P228_d,
                                                m_ConstString_P228_C,
                                                m_ConstString_P228_HoP1,
                                                m_ConstString_P228_HoP2,
                                                m_ConstString_P228_HoP3,
                                                m_ConstString_P228_HoP4,
                                                m_ConstString_P228_HoP5,
                                                m_ConstString_P228_r,
                                                m_ConstString_P228_rT,
                                                m_ConstString_P228SA,
                                                m_ConstString_P228TP,
                                                m_ConstString_P228oF1,
                                                m_ConstString_P228oF2,
                                                m_ConstString_P228oF3,
                                                m_ConstString_P228oF4,
                                                m_ConstString_P229_Unid,
                                                m_ConstString_P229_id1,
                                                m_ConstString_P229_id2,
                                                m_ConstString_P229_b,
                                                m_ConstString_P229_d,
                                                m_ConstString_P229_C,
                                                m_ConstString_P229_HoP1,
                                                m_ConstString_P229_HoP2,
                                                m_ConstString_P229_HoP3,
                                                m_ConstString_P229_HoP4,
                                                m_ConstString_P229_HoP5,
                                                m_ConstString_P229_r,
                                                m_ConstString_P229_rT,
                                                m_ConstString_P229SA,
                                                m_ConstString_P229TP,
                                                m_ConstString_P229oF1,
                                                m_ConstString_P229oF2,
                                                m_ConstString_P229oF3,
                                                m_ConstString_P229oF4,
                                                m_ConstString_P230_Unid,
                                                m_ConstString_P230_id1,
                                                m_ConstString_P230_id2,
                                                m_ConstString_P230_b,
                                                m_ConstString_P230_d,
                                                m_ConstString_P230_C,
                                                m_ConstString_P230_HoP1,
                                                m_ConstString_P230_HoP2,
                                                m_ConstString_P230_HoP3,
                                                m_ConstString_P230_HoP4,
                                                m_ConstString_P230_HoP5,
                                                m_ConstString_P230_r,
                                                m_ConstString_P230_rT,
                                                m_ConstString_P230SA,
                                                m_ConstString_P230TP,
                                                m_ConstString_P230oF1,
                                                m_ConstString_P230oF2,
                                                m_ConstString_P230oF3,
                                                m_ConstString_P230oF4,
                                                m_ConstString_P231_Unid,
                                                m_ConstString_P231_id1,
                                                m_ConstString_P231_id2,
                                                m_ConstString_P231_b,
                                                m_ConstString_P231_d,
                                                m_ConstString_P231_C,
                                                m_ConstString_P231_HoP1,
                                                m_ConstString_P231_HoP2,
                                                m_ConstString_P231_HoP3,
                                                m_ConstString_P231_HoP4,
                                                m_ConstString_P231_HoP5,
                                                m_ConstString_P231_r,
                                                m_ConstString_P231_rT,
                                                m_ConstString_P231SA,
                                                m_ConstString_P231TP,
                                                m_ConstString_P231oF1,
                                                m_ConstString_P231oF2,
                                                m_ConstString_P231oF3,
                                                m_ConstString_P231oF4,
                                                m_ConstString_P232_Unid,
                                                m_ConstString_P232_id1,
                                                m_ConstString_P232_id2,
                                                m_ConstString_P232_b,
                                                m_ConstString_P232_d,
                                                m_ConstString_P232_C,
                                                m_ConstString_P232_HoP1,
                                                m_ConstString_P232_HoP2,
                                                m_ConstString_P232_HoP3,
                                                m_ConstString_P232_HoP4,
                                                m_ConstString_P232_HoP5,
                                                m_ConstString_P232_r,
                                                m_ConstString_P232_rT,
                                                m_ConstString_P232SA,
                                                m_ConstString_P232TP,
                                                m_ConstString_P232oF1,
                                                m_ConstString_P232oF2,
                                                m_ConstString_P232oF3,
                                                m_ConstString_P232oF4,
                                                m_ConstString_P233_Unid,
                                                m_ConstString_P233_id1,
                                                m_ConstString_P233_id2,
                                                m_ConstString_P233_b,
                                                m_ConstString_P233_d,
                                                m_ConstString_P233_C,
                                                m_ConstString_P233_HoP1,
                                                m_ConstString_P233_HoP2,
                                                m_ConstString_P233_HoP3,
                                                m_ConstString_P233_HoP4,
                                                m_ConstString_P233_HoP5,
                                                m_ConstString_P233_r,
                                                m_ConstString_P233_rT,
                                                m_ConstString_P233SA,
                                                m_ConstString_P233TP,
                                                m_ConstString_P233oF1,
                                                m_ConstString_P233oF2,
                                                m_ConstString_P233oF3,
                                                m_ConstString_P233oF4,
                                                m_ConstString_P234_Unid,
                                                m_ConstString_P234_id1,
                                                m_ConstString_P234_id2,
                                                m_ConstString_P234_b,
                                                m_ConstString_P234_d,
                                                m_ConstString_P234_C,
                                                m_ConstString_P234_HoP1,
                                                m_ConstString_P234_HoP2,
                                                m_ConstString_P234_HoP3,
                                                m_ConstString_P234_HoP4,
                                                m_ConstString_P234_HoP5,
                                                m_ConstString_P234_r,
                                                m_ConstString_P234_rT,
                                                m_ConstString_P234SA,
                                                m_ConstString_P234TP,
                                                m_ConstString_P234oF1,
                                                m_ConstString_P234oF2,
                                                m_ConstString_P234oF3,
                                                m_ConstString_P234oF4,
                                                m_ConstString_P235_Unid,
                                                m_ConstString_P235_id1,
                                                m_ConstString_P235_id2,
                                                m_ConstString_P235_b,
                                                m_ConstString_P235_d,
                                                m_ConstString_P235_C,
                                                m_ConstString_P235_HoP1,
                                                m_ConstString_P235_HoP2,
                                                m_ConstString_P235_HoP3,
                                                m_ConstString_P235_HoP4,
                                                m_ConstString_P235_HoP5,
                                                m_ConstString_P235_r,
                                                m_ConstString_P235_rT,
                                                m_ConstString_P235SA,
                                                m_ConstString_P235TP,
                                                m_ConstString_P235oF1,
                                                m_ConstString_P235oF2,
                                                m_ConstString_P235oF3,
                                                m_ConstString_P235oF4,
                                                m_ConstString_P236_Unid,
                                                m_ConstString_P236_id1,
                                                m_ConstString_P236_id2,
                                                m_ConstString_P236_b,
                                                m_ConstString_P236_d,
                                                m_ConstString_P236_C,
                                                m_ConstString_P236_HoP1,
                                                m_ConstString_P236_HoP2,
                                                m_ConstString_P236_HoP3,
                                                m_ConstString_P236_HoP4,
                                                m_ConstString_P236_HoP5,
                                                m_ConstString_P236_r,
                                                m_ConstString_P236_rT,
                                                m_ConstString_P236SA,
                                                m_ConstString_P236TP,
                                                m_ConstString_P236oF1,
                                                m_ConstString_P236oF2,
                                                m_ConstString_P236oF3,
                                                m_ConstString_P236oF4,
                                                m_ConstString_P237_Unid,
                                                m_ConstString_P237_id1,
                                                m_ConstString_P237_id2,
                                                m_ConstString_P237_b,
                                                m_ConstString_P237_d,
                                                m_ConstString_P237_C,
                                                m_ConstString_P237_HoP1,
                                                m_ConstString_P237_HoP2,
                                                m_ConstString_P237_HoP3,
                                                m_ConstString_P237_HoP4,
                                                m_ConstString_P237_HoP5,
                                                m_ConstString_P237_r,
                                                m_ConstString_P237_rT,
                                                m_ConstString_P237SA,
                                                m_ConstString_P237TP,
                                                m_ConstString_P237oF1,
                                                m_ConstString_P237oF2,
                                                m_ConstString_P237oF3,
                                                m_ConstString_P237oF4,
                                                m_ConstString_P238_Unid,
                                                m_ConstString_P238_id1,
                                                m_ConstString_P238_id2,
                                                m_ConstString_P238_b,
                                                m_ConstString_P238_d,
                                                m_ConstString_P238_C,
                                                m_ConstString_P238_HoP1,
                                                m_ConstString_P238_HoP2,
                                                m_ConstString_P238_HoP3,
                                                m_ConstString_P238_HoP4,
                                                m_ConstString_P238_HoP5,
                                                m_ConstString_P238_r,
                                                m_ConstString_P238_rT,
                                                m_ConstString_P238SA,
                                                m_ConstString_P238TP,
                                                m_ConstString_P238oF1,
                                                m_ConstString_P238oF2,
                                                m_ConstString_P238oF3,
                                                m_ConstString_P238oF4,
                                                m_ConstString_P239_Unid,
                                                m_ConstString_P239_id1,
                                                m_ConstString_P239_id2,
                                                m_ConstString_P239_b,
                                                m_ConstString_P239_d,
                                                m_ConstString_P239_C,
                                                m_ConstString_P239_HoP1,
                                                m_ConstString_P239_HoP2,
                                                m_ConstString_P239_HoP3,
                                                m_ConstString_P239_HoP4,
                                                m_ConstString_P239_HoP5,
                                                m_ConstString_P239_r,
                                                m_ConstString_P239_rT,
                                                m_ConstString_P239SA,
                                                m_ConstString_P239TP,
                                                m_ConstString_P239oF1,
                                                m_ConstString_P239oF2,
                                                m_ConstString_P239oF3,
                                                m_ConstString_P239oF4,
                                                m_ConstString_P240_Unid,
                                                m_ConstString_P240_id1,
                                                m_ConstString_P240_id2,
                                                m_ConstString_P240_b,
                                                m_ConstString_P240_d,
                                                m_ConstString_P240_C,
                                                m_ConstString_P240_HoP1,
                                                m_ConstString_P240_HoP2,
                                                m_ConstString_P240_HoP3,
                                                m_ConstString_P240_HoP4,
                                                m_ConstString_P240_HoP5,
                                                m_ConstString_P240_r,
                                                m_ConstString_P240_rT,
                                                m_ConstString_P240SA,
                                                m_ConstString_P240TP,
                                                m_ConstString_P240oF1,
                                                m_ConstString_P240oF2,
                                                m_ConstString_P240oF3,
                                                m_ConstString_P240oF4,
                                                m_ConstString_P398,
                                                m_ConstString_P399,
                                                m_ConstString_P401_iP1,
                                                m_ConstString_P401_iP2,
                                                m_ConstString_P401_iP3,
                                                m_ConstString_P401_iP4,
                                                m_ConstString_P401_Pt,
                                                m_ConstString_P402,
                                                m_ConstString_P403,
                                                m_ConstString_P404,
                                                m_ConstString_P405,
                                                m_ConstString_P406,
                                                m_ConstString_P407_dv,
                                                m_ConstString_P407_st,
                                                m_ConstString_P408_dv,
                                                m_ConstString_P408_st,
                                                m_ConstString_P409_dv,
                                                m_ConstString_P409_st,
                                                m_ConstString_P410_dv,
                                                m_ConstString_P410_st,
                                                m_ConstString_P411,
                                                m_ConstString_P412,
                                                m_ConstString_P413_dv,
                                                m_ConstString_P413_st,
                                                m_ConstString_P414_dv,
                                                m_ConstString_P414_st,
                                                m_ConstString_P415_dv,
                                                m_ConstString_P415_st,
                                                m_ConstString_P501_Un,
                                                m_ConstString_P501_r,
                                                m_ConstString_P501_o,
                                                m_ConstString_P501_ch1_US,
                                                m_ConstString_P501_ch1_rA,
                                                m_ConstString_P501_ch1_Av,
                                                m_ConstString_P501_ch1_Ti,
                                                m_ConstString_P501_ch1_oG,
                                                m_ConstString_P501_ch2_US,
                                                m_ConstString_P501_ch2_rA,
                                                m_ConstString_P501_ch2_Av,
                                                m_ConstString_P501_ch2_Ti,
                                                m_ConstString_P501_ch2_oG,
                                                m_ConstString_P501_ch3_US,
                                                m_ConstString_P501_ch3_rA,
                                                m_ConstString_P501_ch3_Av,
                                                m_ConstString_P501_ch3_Ti,
                                                m_ConstString_P501_ch3_oG,
                                                m_ConstString_P501_ch4_US,
                                                m_ConstString_P501_ch4_rA,
                                                m_ConstString_P501_ch4_Av,
                                                m_ConstString_P501_ch4_Ti,
                                                m_ConstString_P501_ch4_oG,
                                                m_ConstString_P502_Un,
                                                m_ConstString_P502_r,
                                                m_ConstString_P502_o,
                                                m_ConstString_P502_ch1_US,
                                                m_ConstString_P502_ch1_rA,
                                                m_ConstString_P502_ch1_Av,
                                                m_ConstString_P502_ch1_Ti,
                                                m_ConstString_P502_ch1_oG,
                                                m_ConstString_P502_ch2_US,
                                                m_ConstString_P502_ch2_rA,
                                                m_ConstString_P502_ch2_Av,
                                                m_ConstString_P502_ch2_Ti,
                                                m_ConstString_P502_ch2_oG,
                                                m_ConstString_P502_ch3_US,
                                                m_ConstString_P502_ch3_rA,
                                                m_ConstString_P502_ch3_Av,
                                                m_ConstString_P502_ch3_Ti,
                                                m_ConstString_P502_ch3_oG,
                                                m_ConstString_P502_ch4_US,
                                                m_ConstString_P502_ch4_rA,
                                                m_ConstString_P502_ch4_Av,
                                                m_ConstString_P502_ch4_Ti,
                                                m_ConstString_P502_ch4_oG,
                                                m_ConstString_P503_Un,
                                                m_ConstString_P503_r,
                                                m_ConstString_P503_o,
                                                m_ConstString_P503_ch1_US,
                                                m_ConstString_P503_ch1_rA,
                                                m_ConstString_P503_ch1_Av,
                                                m_ConstString_P503_ch1_Ti,
                                                m_ConstString_P503_ch1_oG,
                                                m_ConstString_P503_ch2_US,
                                                m_ConstString_P503_ch2_rA,
                                                m_ConstString_P503_ch2_Av,
                                                m_ConstString_P503_ch2_Ti,
                                                m_ConstString_P503_ch2_oG,
                                                m_ConstString_P503_ch3_US,
                                                m_ConstString_P503_ch3_rA,
                                                m_ConstString_P503_ch3_Av,
                                                m_ConstString_P503_ch3_Ti,
                                                m_ConstString_P503_ch3_oG,
                                                m_ConstString_P503_ch4_US,
                                                m_ConstString_P503_ch4_rA,
                                                m_ConstString_P503_ch4_Av,
                                                m_ConstString_P503_ch4_Ti,
                                                m_ConstString_P503_ch4_oG,
                                                m_ConstString_P504_Un,
                                                m_ConstString_P504_r,
                                                m_ConstString_P504_o,
                                                m_ConstString_P504_ch1_US,
                                                m_ConstString_P504_ch1_rA,
                                                m_ConstString_P504_ch1_Av,
                                                m_ConstString_P504_ch1_Ti,
                                                m_ConstString_P504_ch1_oG,
                                                m_ConstString_P504_ch2_US,
                                                m_ConstString_P504_ch2_rA,
                                                m_ConstString_P504_ch2_Av,
                                                m_ConstString_P504_ch2_Ti,
                                                m_ConstString_P504_ch2_oG,
                                                m_ConstString_P504_ch3_US,
                                                m_ConstString_P504_ch3_rA,
                                                m_ConstString_P504_ch3_Av,
                                                m_ConstString_P504_ch3_Ti,
                                                m_ConstString_P504_ch3_oG,
                                                m_ConstString_P504_ch4_US,
                                                m_ConstString_P504_ch4_rA,
                                                m_ConstString_P504_ch4_Av,
                                                m_ConstString_P504_ch4_Ti,
                                                m_ConstString_P504_ch4_oG,
                                                m_ConstString_P505_Un,
                                                m_ConstString_P505_r,
                                                m_ConstString_P505_o,
                                                m_ConstString_P505_ch1_US,
                                                m_ConstString_P505_ch1_rA,
                                                m_ConstString_P505_ch1_Av,
                                                m_ConstString_P505_ch1_Ti,
                                                m_ConstString_P505_ch1_oG,
                                                m_ConstString_P505_ch2_US,
                                                m_ConstString_P505_ch2_rA,
                                                m_ConstString_P505_ch2_Av,
                                                m_ConstString_P505_ch2_Ti,
                                                m_ConstString_P505_ch2_oG,
                                                m_ConstString_P505_ch3_US,
                                                m_ConstString_P505_ch3_rA,
                                                m_ConstString_P505_ch3_Av,
                                                m_ConstString_P505_ch3_Ti,
                                                m_ConstString_P505_ch3_oG,
                                                m_ConstString_P505_ch4_US,
                                                m_ConstString_P505_ch4_rA,
                                                m_ConstString_P505_ch4_Av,
                                                m_ConstString_P505_ch4_Ti,
                                                m_ConstString_P505_ch4_oG,
                                                m_ConstString_P506_Un,
                                                m_ConstString_P506_r,
                                                m_ConstString_P506_o,
                                                m_ConstString_P506_ch1_US,
                                                m_ConstString_P506_ch1_rA,
                                                m_ConstString_P506_ch1_Av,
                                                m_ConstString_P506_ch1_Ti,
                                                m_ConstString_P506_ch1_oG,
                                                m_ConstString_P506_ch2_US,
                                                m_ConstString_P506_ch2_rA,
                                                m_ConstString_P506_ch2_Av,
                                                m_ConstString_P506_ch2_Ti,
                                                m_ConstString_P506_ch2_oG,
                                                m_ConstString_P506_ch3_US,
                                                m_ConstString_P506_ch3_rA,
                                                m_ConstString_P506_ch3_Av,
                                                m_ConstString_P506_ch3_Ti,
                                                m_ConstString_P506_ch3_oG,
                                                m_ConstString_P506_ch4_US,
                                                m_ConstString_P506_ch4_rA,
                                                m_ConstString_P506_ch4_Av,
                                                m_ConstString_P506_ch4_Ti,
                                                m_ConstString_P506_ch4_oG,
                                                m_ConstString_P507_Un,
                                                m_ConstString_P507_r,
                                                m_ConstString_P507_o,
                                                m_ConstString_P507_ch1_US,
                                                m_ConstString_P507_ch1_rA,
                                                m_ConstString_P507_ch1_Av,
                                                m_ConstString_P507_ch1_Ti,
                                                m_ConstString_P507_ch1_oG,
                                                m_ConstString_P507_ch2_US,
                                                m_ConstString_P507_ch2_rA,
                                                m_ConstString_P507_ch2_Av,
                                                m_ConstString_P507_ch2_Ti,
                                                m_ConstString_P507_ch2_oG,
                                                m_ConstString_P507_ch3_US,
                                                m_ConstString_P507_ch3_rA,
                                                m_ConstString_P507_ch3_Av,
                                                m_ConstString_P507_ch3_Ti,
                                                m_ConstString_P507_ch3_oG,
                                                m_ConstString_P507_ch4_US,
                                                m_ConstString_P507_ch4_rA,
                                                m_ConstString_P507_ch4_Av,
                                                m_ConstString_P507_ch4_Ti,
                                                m_ConstString_P507_ch4_oG,
                                                m_ConstString_P508_Un,
                                                m_ConstString_P508_r,
                                                m_ConstString_P508_o,
                                                m_ConstString_P508_ch1_US,
                                                m_ConstString_P508_ch1_rA,
                                                m_ConstString_P508_ch1_Av,
                                                m_ConstString_P508_ch1_Ti,
                                                m_ConstString_P508_ch1_oG,
                                                m_ConstString_P508_ch2_US,
                                                m_ConstString_P508_ch2_rA,
                                                m_ConstString_P508_ch2_Av,
                                                m_ConstString_P508_ch2_Ti,
                                                m_ConstString_P508_ch2_oG,
                                                m_ConstString_P508_ch3_US,
                                                m_ConstString_P508_ch3_rA,
                                                m_ConstString_P508_ch3_Av,
                                                m_ConstString_P508_ch3_Ti,
                                                m_ConstString_P508_ch3_oG,
                                                m_ConstString_P508_ch4_US,
                                                m_ConstString_P508_ch4_rA,
                                                m_ConstString_P508_ch4_Av,
                                                m_ConstString_P508_ch4_Ti,
                                                m_ConstString_P508_ch4_oG,
                                                m_ConstString_P510,
                                                m_ConstString_PL1,
                                                m_ConstString_PL2,
                                                m_ConstString_SC02_Lv_T,
                                                m_ConstString_SC02_Lv_n,
                                                m_ConstString_SC02_Sn_A,
                                                m_ConstString_SC02_Ti_U,
                                                m_ConstString_SC02_Sn_T,
                                                m_ConstString_SC02_Sn_n,
                                                m_ConstString_SC05,
                                                m_ConstString_WRITTEN_TIME,
                                                "" };
            // This array holds the twelve radio buttons, and the loop that hides the buttons walks
            // every slot. Every slot must be assigned a RadioButton before that loop runs, because
            // an unassigned slot is null and reading Visible on it throws.
            m_radioButtonArray = new RadioButton[1, 12];
            // The common dialog title comes from a different key than the version title read near
            // the top of the constructor, so each dialog string and window caption has its own
            // field.
            m_DialogCommonTitle = ResourcesDat.Instance.GetResource("SWL90_UTILITY");

            // Variable Initialize
            m_bSelectedDevice = new bool[1, m_iMaxChildNumber];
            // Has the same 1 by 12 shape as the radio-button array, so slot [0, n] here can be
            // read beside radio button [0, n]. As a new int array it starts with every entry at 0.
            m_radioButtonIndex = new int[1, 12];

            // Default text for five configuration rows, each split into four separate string parts
            // rather than one joined string. All five rows start equal, so whichever row is
            // selected the defaults match until a row is changed. Code reading a single part uses
            // [row, part], with part in the range 0 to 3.
            m_strSelfIPAddress = new string[,] { { "192", "168", "10", "2" },
                                                 { "192", "168", "10", "2" },
                                                 { "192", "168", "10", "2" },
                                                 { "192", "168", "10", "2" },
                                                 { "192", "168", "10", "2" } };

            // Same five-row, four-column layout as the array above. A row index used for one of
            // these two arrays points at the matching row in the other.
            m_strSubnetMask = new string[,] { { "255", "255", "255", "0" },
                                              { "255", "255", "255", "0" },
                                              { "255", "255", "255", "0" },
                                              { "255", "255", "255", "0" },
                                              { "255", "255", "255", "0" } };

            // One text value per row, five rows, all equal at the start. Being strings, they have
            // to be parsed before any numeric use, and the code in this constructor performs no
            // such check.
            m_strSelfPortNumber = new string[] { "C000", "C000", "C000", "C000", "C000" };

            // Five rows of the text "0". The protocol setting is held as a string, like the other
            // per-row settings, not as a number.
            m_strProtocol = new string[] { "0", "0", "0", "0", "0" };

            // Mirrors the own-side array above in shape, five rows of four string parts. The two
            // arrays are separate, so changing one row here leaves the own-side row as it was.
            m_strPartnerIPAddress = new string[,] { { "192", "168", "10", "3" },
                                                    { "192", "168", "10", "3" },
                                                    { "192", "168", "10", "3" },
                                                    { "192", "168", "10", "3" },
                                                    { "192", "168", "10", "3" } };

            // Five equal text defaults, one per row, kept alongside the own-side port array, which
            // starts with a different value.
            m_strPartnerPortNumber = new string[] { "C100", "C100", "C100", "C100", "C100" };

            // Each of the five rows starts with the two-character text "00". The leading zero
            // stays in the text because the value is stored as a string.
            m_strNetworkNumber = new string[] { "00", "00", "00", "00", "00" };

            // Five rows of the same two-character text. Being a string, it is kept exactly as
            // written, letters included.
            m_strPCNumber = new string[] { "FF", "FF", "FF", "FF", "FF" };

            // A three-character default text for each of the five rows, stored as given and not
            // converted to a number here.
            m_strRequestIONumber = new string[] { "3FF", "3FF", "3FF", "3FF", "3FF" };

            // Five equal two-character defaults, with the leading zero kept in the text.
            m_strRequestUnitNumber = new string[] { "00", "00", "00", "00", "00" };

            // Each row starts with the text "16". The constructor never reads the value back as a
            // number.
            m_strCPUManageTimer = new string[] { "16", "16", "16", "16", "16" };

            // Each of the five rows starts with the text "5000". Any unit this value carries is
            // applied outside this constructor.
            m_strEthernetTimeOut = new string[] { "5000", "5000", "5000", "5000", "5000" };

            // The bit-input setting is split into a kind letter here and a number in the next
            // array. The same row index joins the two, so row r's kind and row r's number belong
            // together.
            m_strBitInputKind = new string[] { "X", "X", "X", "X", "X" };

            // The number paired by row index with the bit-input kind above. All five rows start at
            // "1000".
            m_strBitInputNo = new string[] { "1000", "1000", "1000", "1000", "1000" };

            // The kind letter for bit outputs, paired by row index with the number array on the
            // next line.
            m_strBitOutputKind = new string[] { "Y", "Y", "Y", "Y", "Y" };

            // Starts at "1000" in every row, the same text as the bit-input number but held in a
            // separate array, so the two can change on their own.
            m_strBitOutputNo = new string[] { "1000", "1000", "1000", "1000", "1000" };

            // The word-input setting follows the same kind-plus-number split, joined by row index.
            m_strWordInputKind = new string[] { "D", "D", "D", "D", "D" };

            // Every row starts at "300". Together with the word-output number of "600", the
            // default word ranges start 300 apart.
            m_strWordInputNo = new string[] { "300", "300", "300", "300", "300" };

            // The word-output kind uses the same default letter as the word-input kind, yet sits
            // in its own array so each row can differ.
            m_strWordOutputKind = new string[] { "D", "D", "D", "D", "D" };

            // The word-output number paired with the kind above, "600" in all five rows.
            m_strWordOutputNo = new string[] { "600", "600", "600", "600", "600" };

            // The route-output setting uses the same kind-plus-number pairing by row index as the
            // bit and word arrays.
            m_strRouteOutputKind = new string[] { "D", "D", "D", "D", "D" };

            // Every row starts at "5000", held as text like the other start numbers.
            m_strRouteOutputNo = new string[] { "5000", "5000", "5000", "5000", "5000" };

            // The system-region output kind letter, paired by row index with the number on the
            // next line.
            m_strSystemRegionOutputKind = new string[] { "D", "D", "D", "D", "D" };

            // All five rows start at "1000". The matching input number below starts at "1050", 50
            // higher.
            m_strSystemRegionOutputNo = new string[] { "1000", "1000", "1000", "1000", "1000" };

            // The system-region input kind, stored apart from the output kind although both start
            // with the same letter.
            m_strSystemRegionInputKind = new string[] { "D", "D", "D", "D", "D" };

            // Paired with the input kind above. Its default is 50 above the output start of
            // "1000".
            m_strSystemRegionInputNo = new string[] { "1050", "1050", "1050", "1050", "1050" };

            // From here the buffers are shaped [group, child], with a first dimension of 1 and a
            // second of m_iMaxChildNumber. A new string array holds null in every slot, so readers
            // must handle null until a value is stored.
            m_strRelayNumber = new string[1, m_iMaxChildNumber];
            // Adds a third dimension of 5 per child. With m_iMaxChildNumber at, for example, 10,
            // that gives 1 × 10 × 5 = 50 string slots, all null.
            m_strRelay15Number = new string[1, m_iMaxChildNumber, 5];
            // A new bool array, so every child starts with this flag false.
            m_bEnablePurseCount = new bool[1, m_iMaxChildNumber];
            // One string per child, null at the start, beside the bool flag above that is indexed
            // the same way.
            m_strConfigPurseCount = new string[1, m_iMaxChildNumber];

            // This array and the next three share the [group, child] shape, so one index pair
            // addresses the matching entry in all four. Every entry starts as null.
            m_strCountColumn = new string[1, m_iMaxChildNumber];
            // Indexed the same as the count column above, null until it is set.
            m_strInitialValue = new string[1, m_iMaxChildNumber];
            // A second count-column array with the same shape as the first, held separately so
            // each child can keep two different values.
            m_strCountColumn2 = new string[1, m_iMaxChildNumber];
            // Pairs with the second count column by index; null at the start.
            m_strInitialValue2 = new string[1, m_iMaxChildNumber];

            // This is the first of several one-slot control arrays. Slot 0 stays null until the
            // designer control is copied in after InitializeComponent, so any access to [0] before
            // then reads null.
            m_ComboBoxGroupNumber = new ComboBox[1];

            // One slot for the group at index 0, filled with a designer combo box after
            // InitializeComponent.
            m_ComboBoxCommunicationSpeed = new ComboBox[1];

            // A one-slot wrapper, filled later with a combo box whose designer number does not
            // follow the slot order.
            m_ComboBoxUsedFreqCh = new ComboBox[1];

            // A one-slot wrapper, filled after InitializeComponent.
            m_ComboBoxFreqGroup = new ComboBox[1];

            // A [group, 3] array of labels, paired column by column with the [group, 3] combo-box
            // array allocated next, so column n of both refers to the same entry.
            m_LabelUsedFreq = new Label[1, 3];

            // Three combo-box slots for the one group, matched by column index to the three labels
            // above.
            m_ComboBoxUsedFreq = new ComboBox[1,3];

            // A one-slot wrapper for a NumericUpDown, filled after InitializeComponent.
            m_NumericUpDownFreqGroup = new NumericUpDown[1];

            // Holds one label for group 0, filled later.
            m_LabelChildNum = new Label[1];

            // The mode combo box for group 0 is stored here once the designer controls exist.
            m_ComboBoxMode = new ComboBox[1];

            // A one-slot wrapper, filled after InitializeComponent with a combo box whose designer
            // number is not in sequence with the others.
            m_ComboBoxMaxRelay = new ComboBox[1];

            // Only dataGridView1 is placed in this wrapper; the other four grids that get double
            // buffering below are not wrapped in any array here.
            m_DataGridView = new DataGridView[1];

            // A one-slot port wrapper, filled near the end of the constructor, after the radio
            // buttons are hidden.
            m_ComboBoxPort = new ComboBox[1];

            // One string per child, shaped like the other [group, child] buffers, null at the
            // start.
            m_strIncreaseNumber = new string[1, m_iMaxChildNumber];

            // Four dimensions: group, child, 8, and 4. With m_iMaxChildNumber at 10, that is 1 ×
            // 10 × 8 × 4 = 320 string slots, all null.
            m_strIncreaseDetail = new string[1, m_iMaxChildNumber, 8, 4];

            // Has the same leading four dimensions as the array above, plus 5 more. With
            // m_iMaxChildNumber at 10, that is 320 × 5 = 1600 string slots, all null. Indices [g,
            // c, i, j] here line up with [g, c, i, j] above.
            m_strADSetting = new string[1, m_iMaxChildNumber, 8, 4, 5];

            // A single string slot for group 0, null until it is set.
            m_strSC05 = new string[1];

            // A new int array, so every child's bit count starts at 0.
            m_iBitNumber = new int[1, m_iMaxChildNumber];

            // Per-child word counts, shaped like the bit counts above and also starting at 0.
            m_iWordNumber = new int[1, m_iMaxChildNumber];

            // Holds one total for the single group, starting at 0, beside the per-child bit
            // counts.
            m_iTotalBitNumber = new int[1];

            // The word-count total for group 0, starting at 0.
            m_iTotalWordNumber = new int[1];

            m_usP121_Ad = new ushort[1, 3]; // 3=number of channel for P121

            // A single unsigned 16-bit value for group 0, zero at the start.
            m_usP198 = new ushort[1];

            // One unsigned 16-bit value per child, all zero at the start.
            m_usP199 = new ushort[1, m_iMaxChildNumber];

            // Per-child unsigned 16-bit values in the same [group, child] shape as the array
            // above, starting at zero.
            m_usP2nn_rT = new ushort[1, m_iMaxChildNumber];

            // A single unsigned 16-bit value for group 0, starting at zero.
            m_usP398 = new ushort[1];

            // Create dictionary-type variable for unit operation mode setting and battery drive wireless mesh system unit settings and output function setting.
            lstUnitOperateSet = new List<List<int>>();
            // Created empty here. It gets one inner list per group in the loop after the control
            // wiring, so indexing it before that loop runs throws ArgumentOutOfRangeException.
            lstBatteryDriveMeshSystem = new List<List<int>>();
            // Like the two lists above, this starts empty and is only given content by the loop
            // further down.
            lstOutputFunctionSwich = new List<List<int>>();

            // This label array and the controls after it are one-slot wrappers for group 0, filled
            // at the very end of the constructor.
            m_labelSystemType = new Label[1];
            // A one-slot wrapper, filled with comboBoxSystemType1 after the hide loop.
            m_comboBoxSystemType = new ComboBox[1];
            // One label slot, filled at the end of the constructor.
            m_labelRetryCount = new Label[1];
            // Paired with the retry-count label above through the shared index 0.
            m_numericUpDownRetryCount = new NumericUpDown[1];
            // The connect-count label slot, filled at the end.
            m_labelConnectCount = new Label[1];
            // Slot 0 receives numericUpDownConnectCount1 in the last block of assignments.
            m_numericUpDownConnectCount = new NumericUpDown[1];
            // The field name is kept as written. Slot 0 later receives the matching designer
            // label.
            m_labelChildTemparatureOffset = new Label[1];
            // Paired by index 0 with the child temperature-offset label above.
            m_numericUpDownTemparatureOffset = new NumericUpDown[1];
            // One label slot for the child humidity offset, filled at the end.
            m_labelChildHumidityOffset = new Label[1];
            // Holds the NumericUpDown that goes with the child humidity label.
            m_numericUpDownHumidityOffset = new NumericUpDown[1];
            // The router temperature-offset label slot, separate from the child one above.
            m_labelRouterTemparatureOffset = new Label[1];
            // Filled with numericUpDownRouterTemparatureOffset1 in the final block.
            m_numericUpDownRouterTemparatureOffset = new NumericUpDown[1];
            // The router humidity-offset label slot.
            m_labelRouterHumidityOffset = new Label[1];
            // The last control wrapper allocated here; it is also the last one filled, at the end
            // of the constructor.
            m_numericUpDownRouterHumidityOffset = new NumericUpDown[1];
            // Unlike the other label wrappers in this group, this one is filled in the first
            // wiring block, before the nested lists are built, with label9.
            m_labelCommToporogy = new Label[1];
            // Shaped [group, child, 6]. With m_iMaxChildNumber at 10, that is 60 unsigned 16-bit
            // values, all zero.
            m_usSC02 = new ushort[1, m_iMaxChildNumber, 6];

            // These three strings start as empty strings, not null, so reading Length or comparing
            // them right after construction does not throw.
            m_strTemporary = "";
            // Starts empty rather than null, like the field above.
            m_strUserFile = "";
            // The third string that starts empty.
            m_strOperation = "";

            // From here on the constructor reads designer control fields such as comboBox1 and
            // radioButton1. The wiring statements come after this call so that they copy the
            // controls this call sets up.
            InitializeComponent();
            // Runs after InitializeComponent and before the control fields are copied into the
            // wrapper arrays.
            SetResource();
            // Each wiring statement stores a designer control in slot 0, the only group index. The
            // wrapper array must already exist from the allocations above, or the store throws.
            m_ComboBoxGroupNumber[0] = comboBox1;
            // Slot 0 of the speed wrapper takes comboBox2.
            m_ComboBoxCommunicationSpeed[0] = comboBox2;
            // The designer numbering is not in step with the order of the fields; this wrapper
            // takes comboBox6 while the next takes comboBox11.
            m_ComboBoxUsedFreqCh[0] = comboBox6;
            // Slot 0 of the frequency-group wrapper takes comboBox11.
            m_ComboBoxFreqGroup[0] = comboBox11;
            // Columns 0 to 2 of the used-frequency combo array take comboBox3, comboBox4 and
            // comboBox5 in that order.
            m_ComboBoxUsedFreq[0, 0] = comboBox3;
            // Column 1 of the used-frequency combo array takes comboBox4.
            m_ComboBoxUsedFreq[0, 1] = comboBox4;
            // Column 2 of the used-frequency combo array takes comboBox5, which fills all three
            // columns.
            m_ComboBoxUsedFreq[0, 2] = comboBox5;
            // Column 0 of the labels pairs label4 with comboBox3 in the same column of the combo
            // array.
            m_LabelUsedFreq[0, 0] = label4;
            // Column 1 pairs label6 with comboBox4. There is no label5 in this mapping.
            m_LabelUsedFreq[0, 1] = label6;
            // Column 2 pairs label7 with comboBox5, which fills all three label columns.
            m_LabelUsedFreq[0, 2] = label7;
            // The only NumericUpDown stored in the first wiring block.
            m_NumericUpDownFreqGroup[0] = numericUpDown1;
            // Slot 0 of the child-number label wrapper takes label8.
            m_LabelChildNum[0] = label8;
            // The mode wrapper takes comboBox8, so the designer number and the field order do not
            // line up.
            m_ComboBoxMode[0] = comboBox8;
            // Slot 0 of the max-relay wrapper takes comboBox12.
            m_ComboBoxMaxRelay[0] = comboBox12;
            // Only dataGridView1 is reachable through a wrapper array.
            m_DataGridView[0] = dataGridView1;
            // Fills slots [0, 0] to [0, 9] of the radio-button array in order with radioButton1 to
            // radioButton10.
            m_radioButtonArray[0, 0] = radioButton1;
            // Slot [0, 1] takes radioButton2.
            m_radioButtonArray[0, 1] = radioButton2;
            // Slot [0, 2] takes radioButton3.
            m_radioButtonArray[0, 2] = radioButton3;
            // Slot [0, 3] takes radioButton4.
            m_radioButtonArray[0, 3] = radioButton4;
            // Slot [0, 4] takes radioButton5.
            m_radioButtonArray[0, 4] = radioButton5;
            // Slot [0, 5] takes radioButton6.
            m_radioButtonArray[0, 5] = radioButton6;
            // Slot [0, 6] takes radioButton7.
            m_radioButtonArray[0, 6] = radioButton7;
            // Slot [0, 7] takes radioButton8.
            m_radioButtonArray[0, 7] = radioButton8;
            // Slot [0, 8] takes radioButton9.
            m_radioButtonArray[0, 8] = radioButton9;
            // Slot [0, 9] takes radioButton10.
            m_radioButtonArray[0, 9] = radioButton10;
            // Together with slots 0 to 9 these must cover every slot of the array, or the hide loop
            // meets a null entry.
            m_radioButtonArray[0, 10] = radioButton11;
            // Slot [0, 11] takes radioButton12, the last of the 12 slots. Slot n always holds
            // radioButton(n + 1).
            m_radioButtonArray[0, 11] = radioButton12;
            // Fills the topology label wrapper ahead of the loop.
            m_labelCommToporogy[0] = label9;

            // The outer bound of 1 matches the first dimension of every buffer above, so
            // lstUnitOperateSet[i] and the others line up with group index i.
            for (int i = 0; i < 1; i++)
            {
                // A fresh list per group for each of the three settings, so the outer lists never
                // share an inner list.
                List<int> list1 = new List<int>();
                // The second of the three per-group lists.
                List<int> list2 = new List<int>();
                // The third per-group list, for the output-function settings.
                List<int> list3 = new List<int>();

                // Adds one zero per child. With m_iMaxChildNumber at 3, each outer list ends as a
                // single inner list holding [0, 0, 0].
                for (int j = 0; j < m_iMaxChildNumber; j++)
                {
                    // Each child's unit operation setting starts at 0.
                    list1.Add(0);
                    // Each child's mesh-system setting starts at 0.
                    list2.Add(0);
                    // Each child's output-function setting starts at 0.
                    list3.Add(0);
                }

                // After this Add, lstUnitOperateSet[0][c] is valid for c from 0 to
                // m_iMaxChildNumber − 1.
                lstUnitOperateSet.Add(list1);
                // The second list also ends with one inner list of zeros per group.
                lstBatteryDriveMeshSystem.Add(list2);
                // The third outer list gets its inner list last, so all three have the same length
                // once the loop ends.
                lstOutputFunctionSwich.Add(list3);
            }

            // Prevent flicker when redrawing the grids
            UtilFunction.SetDoubleBuffering(dataGridView1, true);
            // Applied to the four grids that are not in any wrapper array, as well as to
            // dataGridView1 above.
            UtilFunction.SetDoubleBuffering(dataGridView2, true);
            // Double buffering is turned on for dataGridView3.
            UtilFunction.SetDoubleBuffering(dataGridView3, true);
            // Double buffering is turned on for dataGridView4.
            UtilFunction.SetDoubleBuffering(dataGridView4, true);
            // The last of the five grids handled here.
            UtilFunction.SetDoubleBuffering(dataGridView5, true);

            // foreach over a two-dimensional array visits every element, [0, 0] through [0, 11],
            // so all twelve radio buttons start hidden. Any slot still null here throws when its
            // Visible property is set.
            foreach (RadioButton radioButton in m_radioButtonArray)
               radioButton.Visible = false;

            // Stored after the radio buttons are hidden. The order relative to that loop does not
            // matter, since the loop does not touch this wrapper.
            m_ComboBoxPort[0] = comboBox9;

            // The last block copies each label and its NumericUpDown or combo box into slot 0 of
            // the wrappers allocated above, matching them by field name.
            m_labelSystemType[0] = labelSystemType1;
            // Slot 0 of the system-type wrapper takes comboBoxSystemType1, pairing with the label
            // above.
            m_comboBoxSystemType[0] = comboBoxSystemType1;
            // The retry-count label pairs with the NumericUpDown on the next line through index 0.
            m_labelRetryCount[0] = labelRetryCount1;
            // Slot 0 of the retry-count wrapper takes numericUpDownRetryCount1.
            m_numericUpDownRetryCount[0] = numericUpDownRetryCount1;
            // The connect-count label for group 0.
            m_labelConnectCount[0] = labelConnectCount1;
            // Slot 0 of the connect-count wrapper takes numericUpDownConnectCount1.
            m_numericUpDownConnectCount[0] = numericUpDownConnectCount1;
            // The child temperature-offset label for group 0.
            m_labelChildTemparatureOffset[0] = labelChildTemparatureOffset1;
            // Slot 0 of the child temperature-offset wrapper takes
            // numericUpDownTemparatureOffset1.
            m_numericUpDownTemparatureOffset[0] = numericUpDownTemparatureOffset1;
            // The child humidity-offset label for group 0.
            m_labelChildHumidityOffset[0] = labelChildHumidityOffset1;
            // Slot 0 of the child humidity-offset wrapper takes numericUpDownHumidityOffset1.
            m_numericUpDownHumidityOffset[0] = numericUpDownHumidityOffset1;
            // The router temperature-offset label, kept apart from the child one.
            m_labelRouterTemparatureOffset[0] = labelRouterTemparatureOffset1;
            // Slot 0 of the router temperature-offset wrapper takes
            // numericUpDownRouterTemparatureOffset1.
            m_numericUpDownRouterTemparatureOffset[0] = numericUpDownRouterTemparatureOffset1;
            // The router humidity-offset label for group 0.
            m_labelRouterHumidityOffset[0] = labelRouterHumidityOffset1;
            // The last assignment of the constructor. After it, every wrapper array allocated
            // above has its slot 0 filled.
            m_numericUpDownRouterHumidityOffset[0] = numericUpDownRouterHumidityOffset1;
        }

        #endregion
    }
}
