/*
 * Holds the fixed numbers and shared state of the settings form: named rows of the settings sheet,
 * size limits, serial frame delimiters, the saved-file header and time stamp format, the label of
 * every parameter row of a settings file, and ENUM_PARAMETER, which gives each label a position.
 * After the sensor name the labels run as 36 single labels, forty 19-label site blocks, 28 labels
 * P398..P415, eight 23-label expansion blocks and an 11-label tail, so a block member's position
 * is its block start plus a fixed offset. Form1 is partial, so every field here is shared with the
 * form's other declarations. No array or list is created here: each stays null until assigned,
 * while bool and int fields start as false and 0.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        #region Constants

        // Master station plus 64 slave stations: column 0 of the sheet is the master and columns
        // 1..64 are the slaves, so the CSV holds Parent and Child1..Child64.
        private const int m_iMaxChildNumber = 65;

        // Grid rows of the settings sheet. Several rows have two names.
        private const int m_iRowSiteCode = 5;
        /// <summary>
        /// Row 6 has two names, m_iRowMaxPreset and m_iRowMakeID, and both reach the same grid row.
        /// They are separate constants, so changing one moves only that name and leaves the other
        /// on row 6. Rows 0 to 4 have no named constant here, and neither does row 7, which lies
        /// between this pair and row 8.
        /// </summary>
        private const int m_iRowMaxPreset = 6;
        private const int m_iRowMakeID = 6;
        /// <summary>
        /// Row 8 also has two names, m_iRowMainte and m_iRowRelayDirect. Any read or write through
        /// either name touches the same cell of a column, so the two meanings cannot hold different
        /// values in one column at the same time.
        /// </summary>
        private const int m_iRowMainte = 8;
        private const int m_iRowRelayDirect = 8;
        /// <summary>
        /// Row 9 has a third pair of names, m_iRowSiteName and m_iRowRelayNum. Like rows 6 and 8,
        /// one cell per column serves both names.
        /// </summary>
        private const int m_iRowSiteName = 9;
        private const int m_iRowRelayNum = 9;
        /// <summary>
        /// Rows 10 to 15 are numbered one after another without gaps: word number, Erec output,
        /// error data, error output, error timeout and EtherNet.
        /// </summary>
        private const int m_iRowWordNumber = 10;
        private const int m_iRowOutputErec = 11;
        private const int m_iRowErrorData = 12;
        private const int m_iRowErrorOutput = 13;
        private const int m_iRowErrorTimeout = 14;
        /// <summary>
        /// The EtherNet row is 15. The next named row, m_iRowPurseCount, is 17, so row 16 has no
        /// named constant in this list.
        /// </summary>
        private const int m_iRowEtherNet = 15;
        /// <summary>
        /// From row 17 the numbering runs without gaps again, through row 27.
        /// </summary>
        private const int m_iRowPurseCount = 17;
        private const int m_iRowGPS_Set = 18;
        private const int m_iRowIncNumber = 19;
        private const int m_iRowSendInterval = 20;
        private const int m_iRowChildType = 21;
        /// <summary>
        /// The temperature and humidity offsets take rows 22 and 23. The next two constants,
        /// m_iRowOffset3 and m_iRowOffset4, take rows 24 and 25, so the four offset rows form the
        /// block 22 to 25.
        /// </summary>
        private const int m_iRowTempOffset = 22;
        private const int m_iRowHumidOffset = 23;
        private const int m_iRowOffset3 = 24;
        private const int m_iRowOffset4 = 25;
        /// <summary>
        /// The IO delay row is 26. The written-timer row that follows is 27, the highest row number
        /// any named constant uses.
        /// </summary>
        private const int m_iRowIODelay = 26;
        private const int m_iRowWrittenTimer = 27;
        /// <summary>
        /// The value 28 is one more than the highest named row, 27. A range from 0 up to, but not
        /// including, 28 therefore covers every named row, including the unnamed rows 0 to 4, 7 and
        /// 16.
        /// </summary>
        private const int m_iRowNumber = 28;

        // The largest total of bit points the master accepts as its start address (row 9 of
        // column 0, checked before a master write). The code fixes no value; 2048 bit points are
        // 128 words of 16 bits, room for every slave's base unit and several expansion units.
        private const int m_iMaxBitNumber = 2048;
        // Byte size of a slave's "EEP" block. bGetUtilityPL builds the same block, holding the two
        // pulse initial values in bytes 0..7, as 0x100 bytes, so the block is 256 bytes long.
        private const int m_iMaxWordNumber = 256;
        // Upper limit of the radio timeout (seconds) accepted in row 14.
        private const float m_TimeOutMax = 999.9f;

        // Frame delimiters of the serial protocol.
        private const byte STX = 0x02;
        /// <summary>
        /// The values 0x02 and 0x03 are the ASCII control codes named STX and ETX. Neither code is
        /// a printable character.
        /// </summary>
        private const byte ETX = 0x03;

        // First line of a saved file. vAddMD5AndTimeStamp writes a quote, the 32 hex digits of the
        // MD5, CRLF and the opening quote of line 2 over it, so it must be 33 one-byte characters
        // starting with a quote.
        private const string m_strFileHeader = "\"00000000000000000000000000000000";
        // Format of the time stamp on the last line of a saved file (23 characters).
        private const string m_strTimeStampFormatString = "yyyy/MM/dd HH:mm:ss.fff";

        #endregion

        #region CSV row labels

        // Label of each parameter row in a saved file; m_strParameterList lists them in file order.
        private const string m_ConstString_P_SENSOR_NAME = "P_SENSOR_NAME";
        /// <summary>
        /// P101_b is the first of 36 single labels, at positions 2 to 37; P_SENSOR_NAME, declared
        /// just above it, sits at position 1. Here a position means the ENUM_PARAMETER value a
        /// label takes when the labels are counted in declaration order. The enum's explicit
        /// anchors at 52, 798, 826, 1010 and 1020 all agree with that count.
        /// </summary>
        private const string m_ConstString_P101_b = "P101_b";
        private const string m_ConstString_P101_d = "P101_d";
        private const string m_ConstString_P102_id1 = "P102_id1";
        private const string m_ConstString_P102_id2 = "P102_id2";
        /// <summary>
        /// P103 and P104 take positions 6 and 7, and P106 takes 8. No P105 label is declared, so
        /// the number in a label's name is not its position.
        /// </summary>
        private const string m_ConstString_P103 = "P103";
        private const string m_ConstString_P104 = "P104";
        private const string m_ConstString_P106 = "P106";
        /// <summary>
        /// The two P107 labels take positions 9 and 10. From P108 the single labels P108 to P117
        /// take positions 11 to 20, one each.
        /// </summary>
        private const string m_ConstString_P107_F = "P107_F";
        private const string m_ConstString_P107_C1 = "P107_C1";
        private const string m_ConstString_P108 = "P108";
        private const string m_ConstString_P109 = "P109";
        private const string m_ConstString_P110 = "P110";
        private const string m_ConstString_P111 = "P111";
        private const string m_ConstString_P112 = "P112";
        private const string m_ConstString_P113 = "P113";
        private const string m_ConstString_P114 = "P114";
        private const string m_ConstString_P115 = "P115";
        private const string m_ConstString_P116 = "P116";
        private const string m_ConstString_P117 = "P117";
        /// <summary>
        /// The three P121_Ad labels take positions 21, 22 and 23. They share the P121_Ad prefix
        /// with the ushort field m_usP121_Ad.
        /// </summary>
        private const string m_ConstString_P121_Ad12 = "P121_Ad12";
        private const string m_ConstString_P121_Ad34 = "P121_Ad34";
        private const string m_ConstString_P121_Ad56 = "P121_Ad56";
        /// <summary>
        /// The P122 group is four iP labels at positions 24 to 27, followed by P122_Pt at 28.
        /// </summary>
        private const string m_ConstString_P122_iP1 = "P122_iP1";
        private const string m_ConstString_P122_iP2 = "P122_iP2";
        private const string m_ConstString_P122_iP3 = "P122_iP3";
        private const string m_ConstString_P122_iP4 = "P122_iP4";
        private const string m_ConstString_P122_Pt = "P122_Pt";
        /// <summary>
        /// The four P123_Sb labels take positions 29 to 32.
        /// </summary>
        private const string m_ConstString_P123_Sb1 = "P123_Sb1";
        private const string m_ConstString_P123_Sb2 = "P123_Sb2";
        private const string m_ConstString_P123_Sb3 = "P123_Sb3";
        private const string m_ConstString_P123_Sb4 = "P123_Sb4";
        /// <summary>
        /// P131, P132 and P132_PL2 take positions 33, 34 and 35.
        /// </summary>
        private const string m_ConstString_P131 = "P131";
        private const string m_ConstString_P132 = "P132";
        private const string m_ConstString_P132_PL2 = "P132_PL2";
        /// <summary>
        /// P198 and P199 take positions 36 and 37. They are the last single labels before the site
        /// blocks, and their names match the fields m_usP198 and m_usP199.
        /// </summary>
        private const string m_ConstString_P198 = "P198";
        private const string m_ConstString_P199 = "P199";
        /// <summary>
        /// This label opens the first of forty 19-label site blocks, P201 to P240, at position 38.
        /// Block nn starts at 38 + 19 × (nn − 1). Each member sits at a fixed offset from its block
        /// start: Unid 0, id1 1, id2 2, b 3, d 4, C 5, HoP1..HoP5 6..10, r 11, rT 12, SA 13, TP 14,
        /// oF1..oF4 15..18. So this block spans 38 to 56.
        /// </summary>
        private const string m_ConstString_P201_Unid = "P201_Unid";
        private const string m_ConstString_P201_id1 = "P201_id1";
        private const string m_ConstString_P201_id2 = "P201_id2";
        private const string m_ConstString_P201_b = "P201_b";
        private const string m_ConstString_P201_d = "P201_d";
        private const string m_ConstString_P201_C = "P201_C";
        private const string m_ConstString_P201_HoP1 = "P201_HoP1";
        private const string m_ConstString_P201_HoP2 = "P201_HoP2";
        private const string m_ConstString_P201_HoP3 = "P201_HoP3";
        private const string m_ConstString_P201_HoP4 = "P201_HoP4";
        private const string m_ConstString_P201_HoP5 = "P201_HoP5";
        private const string m_ConstString_P201_r = "P201_r";
        private const string m_ConstString_P201_rT = "P201_rT";
        /// <summary>
        /// P201SA falls at position 51. ENUM_PARAMETER has no ENUM_P201SA member; the only name for
        /// 51 is the alias ENUM_P51_rU.
        /// </summary>
        private const string m_ConstString_P201SA = "P201SA";
        /// <summary>
        /// P201TP is at position 52, which matches the explicit value of ENUM_P201TP. The four oF
        /// labels after it take 53 to 56.
        /// </summary>
        private const string m_ConstString_P201TP = "P201TP";
        private const string m_ConstString_P201oF1 = "P201oF1";
        private const string m_ConstString_P201oF2 = "P201oF2";
        private const string m_ConstString_P201oF3 = "P201oF3";
        private const string m_ConstString_P201oF4 = "P201oF4";
        /// <summary>
        /// The P202 block starts at 38 + 19 × 1 = 57 and ends at 75. For example, P202_C, at offset
        /// 5, is position 62. No enum member names any P202 position.
        /// </summary>
        private const string m_ConstString_P202_Unid = "P202_Unid";
        private const string m_ConstString_P202_id1 = "P202_id1";
        private const string m_ConstString_P202_id2 = "P202_id2";
        private const string m_ConstString_P202_b = "P202_b";
        private const string m_ConstString_P202_d = "P202_d";
        private const string m_ConstString_P202_C = "P202_C";
        private const string m_ConstString_P202_HoP1 = "P202_HoP1";
        private const string m_ConstString_P202_HoP2 = "P202_HoP2";
        private const string m_ConstString_P202_HoP3 = "P202_HoP3";
        private const string m_ConstString_P202_HoP4 = "P202_HoP4";
        private const string m_ConstString_P202_HoP5 = "P202_HoP5";
        private const string m_ConstString_P202_r = "P202_r";
        private const string m_ConstString_P202_rT = "P202_rT";
        private const string m_ConstString_P202SA = "P202SA";
        private const string m_ConstString_P202TP = "P202TP";
        private const string m_ConstString_P202oF1 = "P202oF1";
        private const string m_ConstString_P202oF2 = "P202oF2";
        private const string m_ConstString_P202oF3 = "P202oF3";
        private const string m_ConstString_P202oF4 = "P202oF4";
        /// <summary>
        /// The P203 block spans 76 to 94. P203_HoP3, at offset 8, is position 76 + 8 = 84.
        /// </summary>
        private const string m_ConstString_P203_Unid = "P203_Unid";
        private const string m_ConstString_P203_id1 = "P203_id1";
        private const string m_ConstString_P203_id2 = "P203_id2";
        private const string m_ConstString_P203_b = "P203_b";
        private const string m_ConstString_P203_d = "P203_d";
        private const string m_ConstString_P203_C = "P203_C";
        private const string m_ConstString_P203_HoP1 = "P203_HoP1";
        private const string m_ConstString_P203_HoP2 = "P203_HoP2";
        private const string m_ConstString_P203_HoP3 = "P203_HoP3";
        private const string m_ConstString_P203_HoP4 = "P203_HoP4";
        private const string m_ConstString_P203_HoP5 = "P203_HoP5";
        private const string m_ConstString_P203_r = "P203_r";
        private const string m_ConstString_P203_rT = "P203_rT";
        private const string m_ConstString_P203SA = "P203SA";
        private const string m_ConstString_P203TP = "P203TP";
        private const string m_ConstString_P203oF1 = "P203oF1";
        private const string m_ConstString_P203oF2 = "P203oF2";
        private const string m_ConstString_P203oF3 = "P203oF3";
        private const string m_ConstString_P203oF4 = "P203oF4";
        /// <summary>
        /// The P204 block spans 95 to 113. P204_r, at offset 11, is position 106.
        /// </summary>
        private const string m_ConstString_P204_Unid = "P204_Unid";
        private const string m_ConstString_P204_id1 = "P204_id1";
        private const string m_ConstString_P204_id2 = "P204_id2";
        private const string m_ConstString_P204_b = "P204_b";
        private const string m_ConstString_P204_d = "P204_d";
        private const string m_ConstString_P204_C = "P204_C";
        private const string m_ConstString_P204_HoP1 = "P204_HoP1";
        private const string m_ConstString_P204_HoP2 = "P204_HoP2";
        private const string m_ConstString_P204_HoP3 = "P204_HoP3";
        private const string m_ConstString_P204_HoP4 = "P204_HoP4";
        private const string m_ConstString_P204_HoP5 = "P204_HoP5";
        private const string m_ConstString_P204_r = "P204_r";
        private const string m_ConstString_P204_rT = "P204_rT";
        private const string m_ConstString_P204SA = "P204SA";
        private const string m_ConstString_P204TP = "P204TP";
        private const string m_ConstString_P204oF1 = "P204oF1";
        private const string m_ConstString_P204oF2 = "P204oF2";
        private const string m_ConstString_P204oF3 = "P204oF3";
        private const string m_ConstString_P204oF4 = "P204oF4";
        /// <summary>
        /// The P205 block starts at 38 + 19 × 4 = 114 and ends at 132. P205_rT, at offset 12, is
        /// position 126.
        /// </summary>
        private const string m_ConstString_P205_Unid = "P205_Unid";
        private const string m_ConstString_P205_id1 = "P205_id1";
        private const string m_ConstString_P205_id2 = "P205_id2";
        private const string m_ConstString_P205_b = "P205_b";
        private const string m_ConstString_P205_d = "P205_d";
        private const string m_ConstString_P205_C = "P205_C";
        private const string m_ConstString_P205_HoP1 = "P205_HoP1";
        private const string m_ConstString_P205_HoP2 = "P205_HoP2";
        private const string m_ConstString_P205_HoP3 = "P205_HoP3";
        private const string m_ConstString_P205_HoP4 = "P205_HoP4";
        private const string m_ConstString_P205_HoP5 = "P205_HoP5";
        private const string m_ConstString_P205_r = "P205_r";
        private const string m_ConstString_P205_rT = "P205_rT";
        private const string m_ConstString_P205SA = "P205SA";
        private const string m_ConstString_P205TP = "P205TP";
        private const string m_ConstString_P205oF1 = "P205oF1";
        private const string m_ConstString_P205oF2 = "P205oF2";
        private const string m_ConstString_P205oF3 = "P205oF3";
        private const string m_ConstString_P205oF4 = "P205oF4";
        /// <summary>
        /// The P206 block spans 133 to 151. P206SA, at offset 13, is position 146.
        /// </summary>
        private const string m_ConstString_P206_Unid = "P206_Unid";
        private const string m_ConstString_P206_id1 = "P206_id1";
        private const string m_ConstString_P206_id2 = "P206_id2";
        private const string m_ConstString_P206_b = "P206_b";
        private const string m_ConstString_P206_d = "P206_d";
        private const string m_ConstString_P206_C = "P206_C";
        private const string m_ConstString_P206_HoP1 = "P206_HoP1";
        private const string m_ConstString_P206_HoP2 = "P206_HoP2";
        private const string m_ConstString_P206_HoP3 = "P206_HoP3";
        private const string m_ConstString_P206_HoP4 = "P206_HoP4";
        private const string m_ConstString_P206_HoP5 = "P206_HoP5";
        private const string m_ConstString_P206_r = "P206_r";
        private const string m_ConstString_P206_rT = "P206_rT";
        private const string m_ConstString_P206SA = "P206SA";
        private const string m_ConstString_P206TP = "P206TP";
        private const string m_ConstString_P206oF1 = "P206oF1";
        private const string m_ConstString_P206oF2 = "P206oF2";
        private const string m_ConstString_P206oF3 = "P206oF3";
        private const string m_ConstString_P206oF4 = "P206oF4";
        /// <summary>
        /// The P207 block spans 152 to 170. P207TP, at offset 14, is position 166.
        /// </summary>
        private const string m_ConstString_P207_Unid = "P207_Unid";
        private const string m_ConstString_P207_id1 = "P207_id1";
        private const string m_ConstString_P207_id2 = "P207_id2";
        private const string m_ConstString_P207_b = "P207_b";
        private const string m_ConstString_P207_d = "P207_d";
        private const string m_ConstString_P207_C = "P207_C";
        private const string m_ConstString_P207_HoP1 = "P207_HoP1";
        private const string m_ConstString_P207_HoP2 = "P207_HoP2";
        private const string m_ConstString_P207_HoP3 = "P207_HoP3";
        private const string m_ConstString_P207_HoP4 = "P207_HoP4";
        private const string m_ConstString_P207_HoP5 = "P207_HoP5";
        private const string m_ConstString_P207_r = "P207_r";
        private const string m_ConstString_P207_rT = "P207_rT";
        private const string m_ConstString_P207SA = "P207SA";
        private const string m_ConstString_P207TP = "P207TP";
        private const string m_ConstString_P207oF1 = "P207oF1";
        private const string m_ConstString_P207oF2 = "P207oF2";
        private const string m_ConstString_P207oF3 = "P207oF3";
        private const string m_ConstString_P207oF4 = "P207oF4";
        /// <summary>
        /// The P208 block spans 171 to 189. P208oF2, at offset 16, is position 187.
        /// </summary>
        private const string m_ConstString_P208_Unid = "P208_Unid";
        private const string m_ConstString_P208_id1 = "P208_id1";
        private const string m_ConstString_P208_id2 = "P208_id2";
        private const string m_ConstString_P208_b = "P208_b";
        private const string m_ConstString_P208_d = "P208_d";
        private const string m_ConstString_P208_C = "P208_C";
        private const string m_ConstString_P208_HoP1 = "P208_HoP1";
        private const string m_ConstString_P208_HoP2 = "P208_HoP2";
        private const string m_ConstString_P208_HoP3 = "P208_HoP3";
        private const string m_ConstString_P208_HoP4 = "P208_HoP4";
        private const string m_ConstString_P208_HoP5 = "P208_HoP5";
        private const string m_ConstString_P208_r = "P208_r";
        private const string m_ConstString_P208_rT = "P208_rT";
        private const string m_ConstString_P208SA = "P208SA";
        private const string m_ConstString_P208TP = "P208TP";
        private const string m_ConstString_P208oF1 = "P208oF1";
        private const string m_ConstString_P208oF2 = "P208oF2";
        private const string m_ConstString_P208oF3 = "P208oF3";
        private const string m_ConstString_P208oF4 = "P208oF4";
        /// <summary>
        /// The P209 block spans 190 to 208. P209_id2, at offset 2, is position 192.
        /// </summary>
        private const string m_ConstString_P209_Unid = "P209_Unid";
        private const string m_ConstString_P209_id1 = "P209_id1";
        private const string m_ConstString_P209_id2 = "P209_id2";
        private const string m_ConstString_P209_b = "P209_b";
        private const string m_ConstString_P209_d = "P209_d";
        private const string m_ConstString_P209_C = "P209_C";
        private const string m_ConstString_P209_HoP1 = "P209_HoP1";
        private const string m_ConstString_P209_HoP2 = "P209_HoP2";
        private const string m_ConstString_P209_HoP3 = "P209_HoP3";
        private const string m_ConstString_P209_HoP4 = "P209_HoP4";
        private const string m_ConstString_P209_HoP5 = "P209_HoP5";
        private const string m_ConstString_P209_r = "P209_r";
        private const string m_ConstString_P209_rT = "P209_rT";
        private const string m_ConstString_P209SA = "P209SA";
        private const string m_ConstString_P209TP = "P209TP";
        private const string m_ConstString_P209oF1 = "P209oF1";
        private const string m_ConstString_P209oF2 = "P209oF2";
        private const string m_ConstString_P209oF3 = "P209oF3";
        private const string m_ConstString_P209oF4 = "P209oF4";
        /// <summary>
        /// The P210 block starts at 38 + 19 × 9 = 209 and ends at 227. P210_b, at offset 3, is
        /// position 212.
        /// </summary>
        private const string m_ConstString_P210_Unid = "P210_Unid";
        private const string m_ConstString_P210_id1 = "P210_id1";
        private const string m_ConstString_P210_id2 = "P210_id2";
        private const string m_ConstString_P210_b = "P210_b";
        private const string m_ConstString_P210_d = "P210_d";
        private const string m_ConstString_P210_C = "P210_C";
        private const string m_ConstString_P210_HoP1 = "P210_HoP1";
        private const string m_ConstString_P210_HoP2 = "P210_HoP2";
        private const string m_ConstString_P210_HoP3 = "P210_HoP3";
        private const string m_ConstString_P210_HoP4 = "P210_HoP4";
        private const string m_ConstString_P210_HoP5 = "P210_HoP5";
        private const string m_ConstString_P210_r = "P210_r";
        private const string m_ConstString_P210_rT = "P210_rT";
        private const string m_ConstString_P210SA = "P210SA";
        private const string m_ConstString_P210TP = "P210TP";
        private const string m_ConstString_P210oF1 = "P210oF1";
        private const string m_ConstString_P210oF2 = "P210oF2";
        private const string m_ConstString_P210oF3 = "P210oF3";
        private const string m_ConstString_P210oF4 = "P210oF4";
        /// <summary>
        /// The P211 block spans 228 to 246. P211_d, at offset 4, is position 232.
        /// </summary>
        private const string m_ConstString_P211_Unid = "P211_Unid";
        private const string m_ConstString_P211_id1 = "P211_id1";
        private const string m_ConstString_P211_id2 = "P211_id2";
        private const string m_ConstString_P211_b = "P211_b";
        private const string m_ConstString_P211_d = "P211_d";
        private const string m_ConstString_P211_C = "P211_C";
        private const string m_ConstString_P211_HoP1 = "P211_HoP1";
        private const string m_ConstString_P211_HoP2 = "P211_HoP2";
        private const string m_ConstString_P211_HoP3 = "P211_HoP3";
        private const string m_ConstString_P211_HoP4 = "P211_HoP4";
        private const string m_ConstString_P211_HoP5 = "P211_HoP5";
        private const string m_ConstString_P211_r = "P211_r";
        private const string m_ConstString_P211_rT = "P211_rT";
        private const string m_ConstString_P211SA = "P211SA";
        private const string m_ConstString_P211TP = "P211TP";
        private const string m_ConstString_P211oF1 = "P211oF1";
        private const string m_ConstString_P211oF2 = "P211oF2";
        private const string m_ConstString_P211oF3 = "P211oF3";
        private const string m_ConstString_P211oF4 = "P211oF4";
        /// <summary>
        /// The P212 block spans 247 to 265. P212_HoP1, at offset 6, is position 253.
        /// </summary>
        private const string m_ConstString_P212_Unid = "P212_Unid";
        private const string m_ConstString_P212_id1 = "P212_id1";
        private const string m_ConstString_P212_id2 = "P212_id2";
        private const string m_ConstString_P212_b = "P212_b";
        private const string m_ConstString_P212_d = "P212_d";
        private const string m_ConstString_P212_C = "P212_C";
        private const string m_ConstString_P212_HoP1 = "P212_HoP1";
        private const string m_ConstString_P212_HoP2 = "P212_HoP2";
        private const string m_ConstString_P212_HoP3 = "P212_HoP3";
        private const string m_ConstString_P212_HoP4 = "P212_HoP4";
        private const string m_ConstString_P212_HoP5 = "P212_HoP5";
        private const string m_ConstString_P212_r = "P212_r";
        private const string m_ConstString_P212_rT = "P212_rT";
        private const string m_ConstString_P212SA = "P212SA";
        private const string m_ConstString_P212TP = "P212TP";
        private const string m_ConstString_P212oF1 = "P212oF1";
        private const string m_ConstString_P212oF2 = "P212oF2";
        private const string m_ConstString_P212oF3 = "P212oF3";
        private const string m_ConstString_P212oF4 = "P212oF4";
        /// <summary>
        /// The P213 block spans 266 to 284. P213_HoP5, at offset 10, is position 276.
        /// </summary>
        private const string m_ConstString_P213_Unid = "P213_Unid";
        private const string m_ConstString_P213_id1 = "P213_id1";
        private const string m_ConstString_P213_id2 = "P213_id2";
        private const string m_ConstString_P213_b = "P213_b";
        private const string m_ConstString_P213_d = "P213_d";
        private const string m_ConstString_P213_C = "P213_C";
        private const string m_ConstString_P213_HoP1 = "P213_HoP1";
        private const string m_ConstString_P213_HoP2 = "P213_HoP2";
        private const string m_ConstString_P213_HoP3 = "P213_HoP3";
        private const string m_ConstString_P213_HoP4 = "P213_HoP4";
        private const string m_ConstString_P213_HoP5 = "P213_HoP5";
        private const string m_ConstString_P213_r = "P213_r";
        private const string m_ConstString_P213_rT = "P213_rT";
        private const string m_ConstString_P213SA = "P213SA";
        private const string m_ConstString_P213TP = "P213TP";
        private const string m_ConstString_P213oF1 = "P213oF1";
        private const string m_ConstString_P213oF2 = "P213oF2";
        private const string m_ConstString_P213oF3 = "P213oF3";
        private const string m_ConstString_P213oF4 = "P213oF4";
        /// <summary>
        /// The P214 block spans 285 to 303. P214oF4, at offset 18, is the block's last position,
        /// 303.
        /// </summary>
        private const string m_ConstString_P214_Unid = "P214_Unid";
        private const string m_ConstString_P214_id1 = "P214_id1";
        private const string m_ConstString_P214_id2 = "P214_id2";
        private const string m_ConstString_P214_b = "P214_b";
        private const string m_ConstString_P214_d = "P214_d";
        private const string m_ConstString_P214_C = "P214_C";
        private const string m_ConstString_P214_HoP1 = "P214_HoP1";
        private const string m_ConstString_P214_HoP2 = "P214_HoP2";
        private const string m_ConstString_P214_HoP3 = "P214_HoP3";
        private const string m_ConstString_P214_HoP4 = "P214_HoP4";
        private const string m_ConstString_P214_HoP5 = "P214_HoP5";
        private const string m_ConstString_P214_r = "P214_r";
        private const string m_ConstString_P214_rT = "P214_rT";
        private const string m_ConstString_P214SA = "P214SA";
        private const string m_ConstString_P214TP = "P214TP";
        private const string m_ConstString_P214oF1 = "P214oF1";
        private const string m_ConstString_P214oF2 = "P214oF2";
        private const string m_ConstString_P214oF3 = "P214oF3";
        private const string m_ConstString_P214oF4 = "P214oF4";
        /// <summary>
        /// The P215 block starts at 38 + 19 × 14 = 304 and ends at 322. P215_id1, at offset 1, is
        /// position 305.
        /// </summary>
        private const string m_ConstString_P215_Unid = "P215_Unid";
        private const string m_ConstString_P215_id1 = "P215_id1";
        private const string m_ConstString_P215_id2 = "P215_id2";
        private const string m_ConstString_P215_b = "P215_b";
        private const string m_ConstString_P215_d = "P215_d";
        private const string m_ConstString_P215_C = "P215_C";
        private const string m_ConstString_P215_HoP1 = "P215_HoP1";
        private const string m_ConstString_P215_HoP2 = "P215_HoP2";
        private const string m_ConstString_P215_HoP3 = "P215_HoP3";
        private const string m_ConstString_P215_HoP4 = "P215_HoP4";
        private const string m_ConstString_P215_HoP5 = "P215_HoP5";
        private const string m_ConstString_P215_r = "P215_r";
        private const string m_ConstString_P215_rT = "P215_rT";
        private const string m_ConstString_P215SA = "P215SA";
        private const string m_ConstString_P215TP = "P215TP";
        private const string m_ConstString_P215oF1 = "P215oF1";
        private const string m_ConstString_P215oF2 = "P215oF2";
        private const string m_ConstString_P215oF3 = "P215oF3";
        private const string m_ConstString_P215oF4 = "P215oF4";
        /// <summary>
        /// The P216 block spans 323 to 341. P216_rT, at offset 12, is position 335.
        /// </summary>
        private const string m_ConstString_P216_Unid = "P216_Unid";
        private const string m_ConstString_P216_id1 = "P216_id1";
        private const string m_ConstString_P216_id2 = "P216_id2";
        private const string m_ConstString_P216_b = "P216_b";
        private const string m_ConstString_P216_d = "P216_d";
        private const string m_ConstString_P216_C = "P216_C";
        private const string m_ConstString_P216_HoP1 = "P216_HoP1";
        private const string m_ConstString_P216_HoP2 = "P216_HoP2";
        private const string m_ConstString_P216_HoP3 = "P216_HoP3";
        private const string m_ConstString_P216_HoP4 = "P216_HoP4";
        private const string m_ConstString_P216_HoP5 = "P216_HoP5";
        private const string m_ConstString_P216_r = "P216_r";
        private const string m_ConstString_P216_rT = "P216_rT";
        private const string m_ConstString_P216SA = "P216SA";
        private const string m_ConstString_P216TP = "P216TP";
        private const string m_ConstString_P216oF1 = "P216oF1";
        private const string m_ConstString_P216oF2 = "P216oF2";
        private const string m_ConstString_P216oF3 = "P216oF3";
        private const string m_ConstString_P216oF4 = "P216oF4";
        /// <summary>
        /// The P217 block spans 342 to 360. P217TP, at offset 14, is position 356.
        /// </summary>
        private const string m_ConstString_P217_Unid = "P217_Unid";
        private const string m_ConstString_P217_id1 = "P217_id1";
        private const string m_ConstString_P217_id2 = "P217_id2";
        private const string m_ConstString_P217_b = "P217_b";
        private const string m_ConstString_P217_d = "P217_d";
        private const string m_ConstString_P217_C = "P217_C";
        private const string m_ConstString_P217_HoP1 = "P217_HoP1";
        private const string m_ConstString_P217_HoP2 = "P217_HoP2";
        private const string m_ConstString_P217_HoP3 = "P217_HoP3";
        private const string m_ConstString_P217_HoP4 = "P217_HoP4";
        private const string m_ConstString_P217_HoP5 = "P217_HoP5";
        private const string m_ConstString_P217_r = "P217_r";
        private const string m_ConstString_P217_rT = "P217_rT";
        private const string m_ConstString_P217SA = "P217SA";
        private const string m_ConstString_P217TP = "P217TP";
        private const string m_ConstString_P217oF1 = "P217oF1";
        private const string m_ConstString_P217oF2 = "P217oF2";
        private const string m_ConstString_P217oF3 = "P217oF3";
        private const string m_ConstString_P217oF4 = "P217oF4";
        /// <summary>
        /// The P218 block spans 361 to 379. P218_HoP2, at offset 7, is position 368.
        /// </summary>
        private const string m_ConstString_P218_Unid = "P218_Unid";
        private const string m_ConstString_P218_id1 = "P218_id1";
        private const string m_ConstString_P218_id2 = "P218_id2";
        private const string m_ConstString_P218_b = "P218_b";
        private const string m_ConstString_P218_d = "P218_d";
        private const string m_ConstString_P218_C = "P218_C";
        private const string m_ConstString_P218_HoP1 = "P218_HoP1";
        private const string m_ConstString_P218_HoP2 = "P218_HoP2";
        private const string m_ConstString_P218_HoP3 = "P218_HoP3";
        private const string m_ConstString_P218_HoP4 = "P218_HoP4";
        private const string m_ConstString_P218_HoP5 = "P218_HoP5";
        private const string m_ConstString_P218_r = "P218_r";
        private const string m_ConstString_P218_rT = "P218_rT";
        private const string m_ConstString_P218SA = "P218SA";
        private const string m_ConstString_P218TP = "P218TP";
        private const string m_ConstString_P218oF1 = "P218oF1";
        private const string m_ConstString_P218oF2 = "P218oF2";
        private const string m_ConstString_P218oF3 = "P218oF3";
        private const string m_ConstString_P218oF4 = "P218oF4";
        /// <summary>
        /// The P219 block spans 380 to 398. P219SA, at offset 13, is position 393.
        /// </summary>
        private const string m_ConstString_P219_Unid = "P219_Unid";
        private const string m_ConstString_P219_id1 = "P219_id1";
        private const string m_ConstString_P219_id2 = "P219_id2";
        private const string m_ConstString_P219_b = "P219_b";
        private const string m_ConstString_P219_d = "P219_d";
        private const string m_ConstString_P219_C = "P219_C";
        private const string m_ConstString_P219_HoP1 = "P219_HoP1";
        private const string m_ConstString_P219_HoP2 = "P219_HoP2";
        private const string m_ConstString_P219_HoP3 = "P219_HoP3";
        private const string m_ConstString_P219_HoP4 = "P219_HoP4";
        private const string m_ConstString_P219_HoP5 = "P219_HoP5";
        private const string m_ConstString_P219_r = "P219_r";
        private const string m_ConstString_P219_rT = "P219_rT";
        private const string m_ConstString_P219SA = "P219SA";
        private const string m_ConstString_P219TP = "P219TP";
        private const string m_ConstString_P219oF1 = "P219oF1";
        private const string m_ConstString_P219oF2 = "P219oF2";
        private const string m_ConstString_P219oF3 = "P219oF3";
        private const string m_ConstString_P219oF4 = "P219oF4";
        /// <summary>
        /// The P220 block starts at 38 + 19 × 19 = 399 and ends at 417. P220_C, at offset 5, is
        /// position 404.
        /// </summary>
        private const string m_ConstString_P220_Unid = "P220_Unid";
        private const string m_ConstString_P220_id1 = "P220_id1";
        private const string m_ConstString_P220_id2 = "P220_id2";
        private const string m_ConstString_P220_b = "P220_b";
        private const string m_ConstString_P220_d = "P220_d";
        private const string m_ConstString_P220_C = "P220_C";
        private const string m_ConstString_P220_HoP1 = "P220_HoP1";
        private const string m_ConstString_P220_HoP2 = "P220_HoP2";
        private const string m_ConstString_P220_HoP3 = "P220_HoP3";
        private const string m_ConstString_P220_HoP4 = "P220_HoP4";
        private const string m_ConstString_P220_HoP5 = "P220_HoP5";
        private const string m_ConstString_P220_r = "P220_r";
        private const string m_ConstString_P220_rT = "P220_rT";
        private const string m_ConstString_P220SA = "P220SA";
        private const string m_ConstString_P220TP = "P220TP";
        private const string m_ConstString_P220oF1 = "P220oF1";
        private const string m_ConstString_P220oF2 = "P220oF2";
        private const string m_ConstString_P220oF3 = "P220oF3";
        private const string m_ConstString_P220oF4 = "P220oF4";
        /// <summary>
        /// The P221 block spans 418 to 436. P221oF1, at offset 15, is position 433.
        /// </summary>
        private const string m_ConstString_P221_Unid = "P221_Unid";
        private const string m_ConstString_P221_id1 = "P221_id1";
        private const string m_ConstString_P221_id2 = "P221_id2";
        private const string m_ConstString_P221_b = "P221_b";
        private const string m_ConstString_P221_d = "P221_d";
        private const string m_ConstString_P221_C = "P221_C";
        private const string m_ConstString_P221_HoP1 = "P221_HoP1";
        private const string m_ConstString_P221_HoP2 = "P221_HoP2";
        private const string m_ConstString_P221_HoP3 = "P221_HoP3";
        private const string m_ConstString_P221_HoP4 = "P221_HoP4";
        private const string m_ConstString_P221_HoP5 = "P221_HoP5";
        private const string m_ConstString_P221_r = "P221_r";
        private const string m_ConstString_P221_rT = "P221_rT";
        private const string m_ConstString_P221SA = "P221SA";
        private const string m_ConstString_P221TP = "P221TP";
        private const string m_ConstString_P221oF1 = "P221oF1";
        private const string m_ConstString_P221oF2 = "P221oF2";
        private const string m_ConstString_P221oF3 = "P221oF3";
        private const string m_ConstString_P221oF4 = "P221oF4";
        /// <summary>
        /// The P222 block spans 437 to 455. P222_r, at offset 11, is position 448.
        /// </summary>
        private const string m_ConstString_P222_Unid = "P222_Unid";
        private const string m_ConstString_P222_id1 = "P222_id1";
        private const string m_ConstString_P222_id2 = "P222_id2";
        private const string m_ConstString_P222_b = "P222_b";
        private const string m_ConstString_P222_d = "P222_d";
        private const string m_ConstString_P222_C = "P222_C";
        private const string m_ConstString_P222_HoP1 = "P222_HoP1";
        private const string m_ConstString_P222_HoP2 = "P222_HoP2";
        private const string m_ConstString_P222_HoP3 = "P222_HoP3";
        private const string m_ConstString_P222_HoP4 = "P222_HoP4";
        private const string m_ConstString_P222_HoP5 = "P222_HoP5";
        private const string m_ConstString_P222_r = "P222_r";
        private const string m_ConstString_P222_rT = "P222_rT";
        private const string m_ConstString_P222SA = "P222SA";
        private const string m_ConstString_P222TP = "P222TP";
        private const string m_ConstString_P222oF1 = "P222oF1";
        private const string m_ConstString_P222oF2 = "P222oF2";
        private const string m_ConstString_P222oF3 = "P222oF3";
        private const string m_ConstString_P222oF4 = "P222oF4";
        /// <summary>
        /// The P223 block spans 456 to 474. P223_HoP4, at offset 9, is position 465.
        /// </summary>
        private const string m_ConstString_P223_Unid = "P223_Unid";
        private const string m_ConstString_P223_id1 = "P223_id1";
        private const string m_ConstString_P223_id2 = "P223_id2";
        private const string m_ConstString_P223_b = "P223_b";
        private const string m_ConstString_P223_d = "P223_d";
        private const string m_ConstString_P223_C = "P223_C";
        private const string m_ConstString_P223_HoP1 = "P223_HoP1";
        private const string m_ConstString_P223_HoP2 = "P223_HoP2";
        private const string m_ConstString_P223_HoP3 = "P223_HoP3";
        private const string m_ConstString_P223_HoP4 = "P223_HoP4";
        private const string m_ConstString_P223_HoP5 = "P223_HoP5";
        private const string m_ConstString_P223_r = "P223_r";
        private const string m_ConstString_P223_rT = "P223_rT";
        private const string m_ConstString_P223SA = "P223SA";
        private const string m_ConstString_P223TP = "P223TP";
        private const string m_ConstString_P223oF1 = "P223oF1";
        private const string m_ConstString_P223oF2 = "P223oF2";
        private const string m_ConstString_P223oF3 = "P223oF3";
        private const string m_ConstString_P223oF4 = "P223oF4";
        /// <summary>
        /// The P224 block spans 475 to 493. P224_d, at offset 4, is position 479.
        /// </summary>
        private const string m_ConstString_P224_Unid = "P224_Unid";
        private const string m_ConstString_P224_id1 = "P224_id1";
        private const string m_ConstString_P224_id2 = "P224_id2";
        private const string m_ConstString_P224_b = "P224_b";
        private const string m_ConstString_P224_d = "P224_d";
        private const string m_ConstString_P224_C = "P224_C";
        private const string m_ConstString_P224_HoP1 = "P224_HoP1";
        private const string m_ConstString_P224_HoP2 = "P224_HoP2";
        private const string m_ConstString_P224_HoP3 = "P224_HoP3";
        private const string m_ConstString_P224_HoP4 = "P224_HoP4";
        private const string m_ConstString_P224_HoP5 = "P224_HoP5";
        private const string m_ConstString_P224_r = "P224_r";
        private const string m_ConstString_P224_rT = "P224_rT";
        private const string m_ConstString_P224SA = "P224SA";
        private const string m_ConstString_P224TP = "P224TP";
        private const string m_ConstString_P224oF1 = "P224oF1";
        private const string m_ConstString_P224oF2 = "P224oF2";
        private const string m_ConstString_P224oF3 = "P224oF3";
        private const string m_ConstString_P224oF4 = "P224oF4";
        /// <summary>
        /// The P225 block starts at 38 + 19 × 24 = 494 and ends at 512. P225oF3, at offset 17, is
        /// position 511.
        /// </summary>
        private const string m_ConstString_P225_Unid = "P225_Unid";
        private const string m_ConstString_P225_id1 = "P225_id1";
        private const string m_ConstString_P225_id2 = "P225_id2";
        private const string m_ConstString_P225_b = "P225_b";
        private const string m_ConstString_P225_d = "P225_d";
        private const string m_ConstString_P225_C = "P225_C";
        private const string m_ConstString_P225_HoP1 = "P225_HoP1";
        private const string m_ConstString_P225_HoP2 = "P225_HoP2";
        private const string m_ConstString_P225_HoP3 = "P225_HoP3";
        private const string m_ConstString_P225_HoP4 = "P225_HoP4";
        private const string m_ConstString_P225_HoP5 = "P225_HoP5";
        private const string m_ConstString_P225_r = "P225_r";
        private const string m_ConstString_P225_rT = "P225_rT";
        private const string m_ConstString_P225SA = "P225SA";
        private const string m_ConstString_P225TP = "P225TP";
        private const string m_ConstString_P225oF1 = "P225oF1";
        private const string m_ConstString_P225oF2 = "P225oF2";
        private const string m_ConstString_P225oF3 = "P225oF3";
        private const string m_ConstString_P225oF4 = "P225oF4";
        /// <summary>
        /// The P226 block spans 513 to 531. P226_b, at offset 3, is position 516.
        /// </summary>
        private const string m_ConstString_P226_Unid = "P226_Unid";
        private const string m_ConstString_P226_id1 = "P226_id1";
        private const string m_ConstString_P226_id2 = "P226_id2";
        private const string m_ConstString_P226_b = "P226_b";
        private const string m_ConstString_P226_d = "P226_d";
        private const string m_ConstString_P226_C = "P226_C";
        private const string m_ConstString_P226_HoP1 = "P226_HoP1";
        private const string m_ConstString_P226_HoP2 = "P226_HoP2";
        private const string m_ConstString_P226_HoP3 = "P226_HoP3";
        private const string m_ConstString_P226_HoP4 = "P226_HoP4";
        private const string m_ConstString_P226_HoP5 = "P226_HoP5";
        private const string m_ConstString_P226_r = "P226_r";
        private const string m_ConstString_P226_rT = "P226_rT";
        private const string m_ConstString_P226SA = "P226SA";
        private const string m_ConstString_P226TP = "P226TP";
        private const string m_ConstString_P226oF1 = "P226oF1";
        private const string m_ConstString_P226oF2 = "P226oF2";
        private const string m_ConstString_P226oF3 = "P226oF3";
        private const string m_ConstString_P226oF4 = "P226oF4";
        /// <summary>
        /// The P227 block spans 532 to 550. P227_rT, at offset 12, is position 544.
        /// </summary>
        private const string m_ConstString_P227_Unid = "P227_Unid";
        private const string m_ConstString_P227_id1 = "P227_id1";
        private const string m_ConstString_P227_id2 = "P227_id2";
        private const string m_ConstString_P227_b = "P227_b";
        private const string m_ConstString_P227_d = "P227_d";
        private const string m_ConstString_P227_C = "P227_C";
        private const string m_ConstString_P227_HoP1 = "P227_HoP1";
        private const string m_ConstString_P227_HoP2 = "P227_HoP2";
        private const string m_ConstString_P227_HoP3 = "P227_HoP3";
        private const string m_ConstString_P227_HoP4 = "P227_HoP4";
        private const string m_ConstString_P227_HoP5 = "P227_HoP5";
        private const string m_ConstString_P227_r = "P227_r";
        private const string m_ConstString_P227_rT = "P227_rT";
        private const string m_ConstString_P227SA = "P227SA";
        private const string m_ConstString_P227TP = "P227TP";
        private const string m_ConstString_P227oF1 = "P227oF1";
        private const string m_ConstString_P227oF2 = "P227oF2";
        private const string m_ConstString_P227oF3 = "P227oF3";
        private const string m_ConstString_P227oF4 = "P227oF4";
        /// <summary>
        /// The P228 block spans 551 to 569. P228_id2, at offset 2, is position 553.
        /// </summary>
        private const string m_ConstString_P228_Unid = "P228_Unid";
        private const string m_ConstString_P228_id1 = "P228_id1";
        private const string m_ConstString_P228_id2 = "P228_id2";
        private const string m_ConstString_P228_b = "P228_b";
        private const string m_ConstString_P228_d = "P228_d";
        private const string m_ConstString_P228_C = "P228_C";
        private const string m_ConstString_P228_HoP1 = "P228_HoP1";
        private const string m_ConstString_P228_HoP2 = "P228_HoP2";
        private const string m_ConstString_P228_HoP3 = "P228_HoP3";
        private const string m_ConstString_P228_HoP4 = "P228_HoP4";
        private const string m_ConstString_P228_HoP5 = "P228_HoP5";
        private const string m_ConstString_P228_r = "P228_r";
        private const string m_ConstString_P228_rT = "P228_rT";
        private const string m_ConstString_P228SA = "P228SA";
        private const string m_ConstString_P228TP = "P228TP";
        private const string m_ConstString_P228oF1 = "P228oF1";
        private const string m_ConstString_P228oF2 = "P228oF2";
        private const string m_ConstString_P228oF3 = "P228oF3";
        private const string m_ConstString_P228oF4 = "P228oF4";
        /// <summary>
        /// The P229 block spans 570 to 588. P229TP, at offset 14, is position 584.
        /// </summary>
        private const string m_ConstString_P229_Unid = "P229_Unid";
        private const string m_ConstString_P229_id1 = "P229_id1";
        private const string m_ConstString_P229_id2 = "P229_id2";
        private const string m_ConstString_P229_b = "P229_b";
        private const string m_ConstString_P229_d = "P229_d";
        private const string m_ConstString_P229_C = "P229_C";
        private const string m_ConstString_P229_HoP1 = "P229_HoP1";
        private const string m_ConstString_P229_HoP2 = "P229_HoP2";
        private const string m_ConstString_P229_HoP3 = "P229_HoP3";
        private const string m_ConstString_P229_HoP4 = "P229_HoP4";
        private const string m_ConstString_P229_HoP5 = "P229_HoP5";
        private const string m_ConstString_P229_r = "P229_r";
        private const string m_ConstString_P229_rT = "P229_rT";
        private const string m_ConstString_P229SA = "P229SA";
        private const string m_ConstString_P229TP = "P229TP";
        private const string m_ConstString_P229oF1 = "P229oF1";
        private const string m_ConstString_P229oF2 = "P229oF2";
        private const string m_ConstString_P229oF3 = "P229oF3";
        private const string m_ConstString_P229oF4 = "P229oF4";
        /// <summary>
        /// The P230 block starts at 38 + 19 × 29 = 589 and ends at 607. P230_HoP3, at offset 8, is
        /// position 597.
        /// </summary>
        private const string m_ConstString_P230_Unid = "P230_Unid";
        private const string m_ConstString_P230_id1 = "P230_id1";
        private const string m_ConstString_P230_id2 = "P230_id2";
        private const string m_ConstString_P230_b = "P230_b";
        private const string m_ConstString_P230_d = "P230_d";
        private const string m_ConstString_P230_C = "P230_C";
        private const string m_ConstString_P230_HoP1 = "P230_HoP1";
        private const string m_ConstString_P230_HoP2 = "P230_HoP2";
        private const string m_ConstString_P230_HoP3 = "P230_HoP3";
        private const string m_ConstString_P230_HoP4 = "P230_HoP4";
        private const string m_ConstString_P230_HoP5 = "P230_HoP5";
        private const string m_ConstString_P230_r = "P230_r";
        private const string m_ConstString_P230_rT = "P230_rT";
        private const string m_ConstString_P230SA = "P230SA";
        private const string m_ConstString_P230TP = "P230TP";
        private const string m_ConstString_P230oF1 = "P230oF1";
        private const string m_ConstString_P230oF2 = "P230oF2";
        private const string m_ConstString_P230oF3 = "P230oF3";
        private const string m_ConstString_P230oF4 = "P230oF4";
        /// <summary>
        /// The P231 block spans 608 to 626. P231SA, at offset 13, is position 621.
        /// </summary>
        private const string m_ConstString_P231_Unid = "P231_Unid";
        private const string m_ConstString_P231_id1 = "P231_id1";
        private const string m_ConstString_P231_id2 = "P231_id2";
        private const string m_ConstString_P231_b = "P231_b";
        private const string m_ConstString_P231_d = "P231_d";
        private const string m_ConstString_P231_C = "P231_C";
        private const string m_ConstString_P231_HoP1 = "P231_HoP1";
        private const string m_ConstString_P231_HoP2 = "P231_HoP2";
        private const string m_ConstString_P231_HoP3 = "P231_HoP3";
        private const string m_ConstString_P231_HoP4 = "P231_HoP4";
        private const string m_ConstString_P231_HoP5 = "P231_HoP5";
        private const string m_ConstString_P231_r = "P231_r";
        private const string m_ConstString_P231_rT = "P231_rT";
        private const string m_ConstString_P231SA = "P231SA";
        private const string m_ConstString_P231TP = "P231TP";
        private const string m_ConstString_P231oF1 = "P231oF1";
        private const string m_ConstString_P231oF2 = "P231oF2";
        private const string m_ConstString_P231oF3 = "P231oF3";
        private const string m_ConstString_P231oF4 = "P231oF4";
        /// <summary>
        /// The P232 block spans 627 to 645. P232oF2, at offset 16, is position 643.
        /// </summary>
        private const string m_ConstString_P232_Unid = "P232_Unid";
        private const string m_ConstString_P232_id1 = "P232_id1";
        private const string m_ConstString_P232_id2 = "P232_id2";
        private const string m_ConstString_P232_b = "P232_b";
        private const string m_ConstString_P232_d = "P232_d";
        private const string m_ConstString_P232_C = "P232_C";
        private const string m_ConstString_P232_HoP1 = "P232_HoP1";
        private const string m_ConstString_P232_HoP2 = "P232_HoP2";
        private const string m_ConstString_P232_HoP3 = "P232_HoP3";
        private const string m_ConstString_P232_HoP4 = "P232_HoP4";
        private const string m_ConstString_P232_HoP5 = "P232_HoP5";
        private const string m_ConstString_P232_r = "P232_r";
        private const string m_ConstString_P232_rT = "P232_rT";
        private const string m_ConstString_P232SA = "P232SA";
        private const string m_ConstString_P232TP = "P232TP";
        private const string m_ConstString_P232oF1 = "P232oF1";
        private const string m_ConstString_P232oF2 = "P232oF2";
        private const string m_ConstString_P232oF3 = "P232oF3";
        private const string m_ConstString_P232oF4 = "P232oF4";
        /// <summary>
        /// The P233 block spans 646 to 664. P233_C, at offset 5, is position 651.
        /// </summary>
        private const string m_ConstString_P233_Unid = "P233_Unid";
        private const string m_ConstString_P233_id1 = "P233_id1";
        private const string m_ConstString_P233_id2 = "P233_id2";
        private const string m_ConstString_P233_b = "P233_b";
        private const string m_ConstString_P233_d = "P233_d";
        private const string m_ConstString_P233_C = "P233_C";
        private const string m_ConstString_P233_HoP1 = "P233_HoP1";
        private const string m_ConstString_P233_HoP2 = "P233_HoP2";
        private const string m_ConstString_P233_HoP3 = "P233_HoP3";
        private const string m_ConstString_P233_HoP4 = "P233_HoP4";
        private const string m_ConstString_P233_HoP5 = "P233_HoP5";
        private const string m_ConstString_P233_r = "P233_r";
        private const string m_ConstString_P233_rT = "P233_rT";
        private const string m_ConstString_P233SA = "P233SA";
        private const string m_ConstString_P233TP = "P233TP";
        private const string m_ConstString_P233oF1 = "P233oF1";
        private const string m_ConstString_P233oF2 = "P233oF2";
        private const string m_ConstString_P233oF3 = "P233oF3";
        private const string m_ConstString_P233oF4 = "P233oF4";
        /// <summary>
        /// The P234 block spans 665 to 683. P234_r, at offset 11, is position 676.
        /// </summary>
        private const string m_ConstString_P234_Unid = "P234_Unid";
        private const string m_ConstString_P234_id1 = "P234_id1";
        private const string m_ConstString_P234_id2 = "P234_id2";
        private const string m_ConstString_P234_b = "P234_b";
        private const string m_ConstString_P234_d = "P234_d";
        private const string m_ConstString_P234_C = "P234_C";
        private const string m_ConstString_P234_HoP1 = "P234_HoP1";
        private const string m_ConstString_P234_HoP2 = "P234_HoP2";
        private const string m_ConstString_P234_HoP3 = "P234_HoP3";
        private const string m_ConstString_P234_HoP4 = "P234_HoP4";
        private const string m_ConstString_P234_HoP5 = "P234_HoP5";
        private const string m_ConstString_P234_r = "P234_r";
        private const string m_ConstString_P234_rT = "P234_rT";
        private const string m_ConstString_P234SA = "P234SA";
        private const string m_ConstString_P234TP = "P234TP";
        private const string m_ConstString_P234oF1 = "P234oF1";
        private const string m_ConstString_P234oF2 = "P234oF2";
        private const string m_ConstString_P234oF3 = "P234oF3";
        private const string m_ConstString_P234oF4 = "P234oF4";
        /// <summary>
        /// The P235 block starts at 38 + 19 × 34 = 684 and ends at 702. P235_HoP1, at offset 6, is
        /// position 690.
        /// </summary>
        private const string m_ConstString_P235_Unid = "P235_Unid";
        private const string m_ConstString_P235_id1 = "P235_id1";
        private const string m_ConstString_P235_id2 = "P235_id2";
        private const string m_ConstString_P235_b = "P235_b";
        private const string m_ConstString_P235_d = "P235_d";
        private const string m_ConstString_P235_C = "P235_C";
        private const string m_ConstString_P235_HoP1 = "P235_HoP1";
        private const string m_ConstString_P235_HoP2 = "P235_HoP2";
        private const string m_ConstString_P235_HoP3 = "P235_HoP3";
        private const string m_ConstString_P235_HoP4 = "P235_HoP4";
        private const string m_ConstString_P235_HoP5 = "P235_HoP5";
        private const string m_ConstString_P235_r = "P235_r";
        private const string m_ConstString_P235_rT = "P235_rT";
        private const string m_ConstString_P235SA = "P235SA";
        private const string m_ConstString_P235TP = "P235TP";
        private const string m_ConstString_P235oF1 = "P235oF1";
        private const string m_ConstString_P235oF2 = "P235oF2";
        private const string m_ConstString_P235oF3 = "P235oF3";
        private const string m_ConstString_P235oF4 = "P235oF4";
        /// <summary>
        /// The P236 block spans 703 to 721. P236oF4, at offset 18, is its last position, 721.
        /// </summary>
        private const string m_ConstString_P236_Unid = "P236_Unid";
        private const string m_ConstString_P236_id1 = "P236_id1";
        private const string m_ConstString_P236_id2 = "P236_id2";
        private const string m_ConstString_P236_b = "P236_b";
        private const string m_ConstString_P236_d = "P236_d";
        private const string m_ConstString_P236_C = "P236_C";
        private const string m_ConstString_P236_HoP1 = "P236_HoP1";
        private const string m_ConstString_P236_HoP2 = "P236_HoP2";
        private const string m_ConstString_P236_HoP3 = "P236_HoP3";
        private const string m_ConstString_P236_HoP4 = "P236_HoP4";
        private const string m_ConstString_P236_HoP5 = "P236_HoP5";
        private const string m_ConstString_P236_r = "P236_r";
        private const string m_ConstString_P236_rT = "P236_rT";
        private const string m_ConstString_P236SA = "P236SA";
        private const string m_ConstString_P236TP = "P236TP";
        private const string m_ConstString_P236oF1 = "P236oF1";
        private const string m_ConstString_P236oF2 = "P236oF2";
        private const string m_ConstString_P236oF3 = "P236oF3";
        private const string m_ConstString_P236oF4 = "P236oF4";
        /// <summary>
        /// The P237 block spans 722 to 740. P237_id1, at offset 1, is position 723.
        /// </summary>
        private const string m_ConstString_P237_Unid = "P237_Unid";
        private const string m_ConstString_P237_id1 = "P237_id1";
        private const string m_ConstString_P237_id2 = "P237_id2";
        private const string m_ConstString_P237_b = "P237_b";
        private const string m_ConstString_P237_d = "P237_d";
        private const string m_ConstString_P237_C = "P237_C";
        private const string m_ConstString_P237_HoP1 = "P237_HoP1";
        private const string m_ConstString_P237_HoP2 = "P237_HoP2";
        private const string m_ConstString_P237_HoP3 = "P237_HoP3";
        private const string m_ConstString_P237_HoP4 = "P237_HoP4";
        private const string m_ConstString_P237_HoP5 = "P237_HoP5";
        private const string m_ConstString_P237_r = "P237_r";
        private const string m_ConstString_P237_rT = "P237_rT";
        private const string m_ConstString_P237SA = "P237SA";
        private const string m_ConstString_P237TP = "P237TP";
        private const string m_ConstString_P237oF1 = "P237oF1";
        private const string m_ConstString_P237oF2 = "P237oF2";
        private const string m_ConstString_P237oF3 = "P237oF3";
        private const string m_ConstString_P237oF4 = "P237oF4";
        /// <summary>
        /// The P238 block spans 741 to 759. P238_rT, at offset 12, is position 753.
        /// </summary>
        private const string m_ConstString_P238_Unid = "P238_Unid";
        private const string m_ConstString_P238_id1 = "P238_id1";
        private const string m_ConstString_P238_id2 = "P238_id2";
        private const string m_ConstString_P238_b = "P238_b";
        private const string m_ConstString_P238_d = "P238_d";
        private const string m_ConstString_P238_C = "P238_C";
        private const string m_ConstString_P238_HoP1 = "P238_HoP1";
        private const string m_ConstString_P238_HoP2 = "P238_HoP2";
        private const string m_ConstString_P238_HoP3 = "P238_HoP3";
        private const string m_ConstString_P238_HoP4 = "P238_HoP4";
        private const string m_ConstString_P238_HoP5 = "P238_HoP5";
        private const string m_ConstString_P238_r = "P238_r";
        private const string m_ConstString_P238_rT = "P238_rT";
        private const string m_ConstString_P238SA = "P238SA";
        private const string m_ConstString_P238TP = "P238TP";
        private const string m_ConstString_P238oF1 = "P238oF1";
        private const string m_ConstString_P238oF2 = "P238oF2";
        private const string m_ConstString_P238oF3 = "P238oF3";
        private const string m_ConstString_P238oF4 = "P238oF4";
        /// <summary>
        /// The P239 block spans 760 to 778. P239_HoP5, at offset 10, is position 770.
        /// </summary>
        private const string m_ConstString_P239_Unid = "P239_Unid";
        private const string m_ConstString_P239_id1 = "P239_id1";
        private const string m_ConstString_P239_id2 = "P239_id2";
        private const string m_ConstString_P239_b = "P239_b";
        private const string m_ConstString_P239_d = "P239_d";
        private const string m_ConstString_P239_C = "P239_C";
        private const string m_ConstString_P239_HoP1 = "P239_HoP1";
        private const string m_ConstString_P239_HoP2 = "P239_HoP2";
        private const string m_ConstString_P239_HoP3 = "P239_HoP3";
        private const string m_ConstString_P239_HoP4 = "P239_HoP4";
        private const string m_ConstString_P239_HoP5 = "P239_HoP5";
        private const string m_ConstString_P239_r = "P239_r";
        private const string m_ConstString_P239_rT = "P239_rT";
        private const string m_ConstString_P239SA = "P239SA";
        private const string m_ConstString_P239TP = "P239TP";
        private const string m_ConstString_P239oF1 = "P239oF1";
        private const string m_ConstString_P239oF2 = "P239oF2";
        private const string m_ConstString_P239oF3 = "P239oF3";
        private const string m_ConstString_P239oF4 = "P239oF4";
        /// <summary>
        /// This is the last site block, starting at 38 + 19 × 39 = 779. P240oF4 ends it at 797,
        /// which is the value of the alias ENUM_P797_AD.
        /// </summary>
        private const string m_ConstString_P240_Unid = "P240_Unid";
        private const string m_ConstString_P240_id1 = "P240_id1";
        private const string m_ConstString_P240_id2 = "P240_id2";
        private const string m_ConstString_P240_b = "P240_b";
        private const string m_ConstString_P240_d = "P240_d";
        private const string m_ConstString_P240_C = "P240_C";
        private const string m_ConstString_P240_HoP1 = "P240_HoP1";
        private const string m_ConstString_P240_HoP2 = "P240_HoP2";
        private const string m_ConstString_P240_HoP3 = "P240_HoP3";
        private const string m_ConstString_P240_HoP4 = "P240_HoP4";
        private const string m_ConstString_P240_HoP5 = "P240_HoP5";
        private const string m_ConstString_P240_r = "P240_r";
        private const string m_ConstString_P240_rT = "P240_rT";
        private const string m_ConstString_P240SA = "P240SA";
        private const string m_ConstString_P240TP = "P240TP";
        private const string m_ConstString_P240oF1 = "P240oF1";
        private const string m_ConstString_P240oF2 = "P240oF2";
        private const string m_ConstString_P240oF3 = "P240oF3";
        private const string m_ConstString_P240oF4 = "P240oF4";
        /// <summary>
        /// P398 follows the forty site blocks at 38 + 40 × 19 = 798, the explicit value of
        /// ENUM_P398. P399 is 799. The name P398 is shared with the field m_usP398.
        /// </summary>
        private const string m_ConstString_P398 = "P398";
        private const string m_ConstString_P399 = "P399";
        /// <summary>
        /// The P401 group is four iP labels at positions 800 to 803, followed by P401_Pt at 804.
        /// </summary>
        private const string m_ConstString_P401_iP1 = "P401_iP1";
        private const string m_ConstString_P401_iP2 = "P401_iP2";
        private const string m_ConstString_P401_iP3 = "P401_iP3";
        private const string m_ConstString_P401_iP4 = "P401_iP4";
        private const string m_ConstString_P401_Pt = "P401_Pt";
        /// <summary>
        /// The single labels P402 to P406 take positions 805 to 809.
        /// </summary>
        private const string m_ConstString_P402 = "P402";
        private const string m_ConstString_P403 = "P403";
        private const string m_ConstString_P404 = "P404";
        private const string m_ConstString_P405 = "P405";
        private const string m_ConstString_P406 = "P406";
        /// <summary>
        /// P407 to P410 each have a dv label and then an st label, so they take the pairs 810/811,
        /// 812/813, 814/815 and 816/817.
        /// </summary>
        private const string m_ConstString_P407_dv = "P407_dv";
        private const string m_ConstString_P407_st = "P407_st";
        private const string m_ConstString_P408_dv = "P408_dv";
        private const string m_ConstString_P408_st = "P408_st";
        private const string m_ConstString_P409_dv = "P409_dv";
        private const string m_ConstString_P409_st = "P409_st";
        private const string m_ConstString_P410_dv = "P410_dv";
        private const string m_ConstString_P410_st = "P410_st";
        /// <summary>
        /// P411 and P412 are single labels at 818 and 819, between the two runs of dv/st pairs.
        /// </summary>
        private const string m_ConstString_P411 = "P411";
        private const string m_ConstString_P412 = "P412";
        /// <summary>
        /// P413 to P415 are dv/st pairs at 820 to 825, so P415_st takes 825. The first expansion
        /// block starts directly after it, at 826.
        /// </summary>
        private const string m_ConstString_P413_dv = "P413_dv";
        private const string m_ConstString_P413_st = "P413_st";
        private const string m_ConstString_P414_dv = "P414_dv";
        private const string m_ConstString_P414_st = "P414_st";
        private const string m_ConstString_P415_dv = "P415_dv";
        private const string m_ConstString_P415_st = "P415_st";
        /// <summary>
        /// This label opens the first of eight 23-label expansion blocks, P501 to P508, at position
        /// 826. Block m starts at 826 + 23 × (m − 1). Within a block, Un, r and o take offsets 0, 1
        /// and 2. Channel c then holds US, rA, Av, Ti and oG at offsets 3 + 5 × (c − 1) through 7 +
        /// 5 × (c − 1). So P501 spans 826 to 848.
        /// </summary>
        private const string m_ConstString_P501_Un = "P501_Un";
        private const string m_ConstString_P501_r = "P501_r";
        private const string m_ConstString_P501_o = "P501_o";
        private const string m_ConstString_P501_ch1_US = "P501_ch1_US";
        private const string m_ConstString_P501_ch1_rA = "P501_ch1_rA";
        private const string m_ConstString_P501_ch1_Av = "P501_ch1_Av";
        private const string m_ConstString_P501_ch1_Ti = "P501_ch1_Ti";
        private const string m_ConstString_P501_ch1_oG = "P501_ch1_oG";
        private const string m_ConstString_P501_ch2_US = "P501_ch2_US";
        private const string m_ConstString_P501_ch2_rA = "P501_ch2_rA";
        private const string m_ConstString_P501_ch2_Av = "P501_ch2_Av";
        private const string m_ConstString_P501_ch2_Ti = "P501_ch2_Ti";
        private const string m_ConstString_P501_ch2_oG = "P501_ch2_oG";
        private const string m_ConstString_P501_ch3_US = "P501_ch3_US";
        private const string m_ConstString_P501_ch3_rA = "P501_ch3_rA";
        private const string m_ConstString_P501_ch3_Av = "P501_ch3_Av";
        private const string m_ConstString_P501_ch3_Ti = "P501_ch3_Ti";
        private const string m_ConstString_P501_ch3_oG = "P501_ch3_oG";
        private const string m_ConstString_P501_ch4_US = "P501_ch4_US";
        private const string m_ConstString_P501_ch4_rA = "P501_ch4_rA";
        private const string m_ConstString_P501_ch4_Av = "P501_ch4_Av";
        private const string m_ConstString_P501_ch4_Ti = "P501_ch4_Ti";
        private const string m_ConstString_P501_ch4_oG = "P501_ch4_oG";
        /// <summary>
        /// The P502 block spans 849 to 871. P502_ch2_Ti, at offset 3 + 5 + 3 = 11, is position 860.
        /// </summary>
        private const string m_ConstString_P502_Un = "P502_Un";
        private const string m_ConstString_P502_r = "P502_r";
        private const string m_ConstString_P502_o = "P502_o";
        private const string m_ConstString_P502_ch1_US = "P502_ch1_US";
        private const string m_ConstString_P502_ch1_rA = "P502_ch1_rA";
        private const string m_ConstString_P502_ch1_Av = "P502_ch1_Av";
        private const string m_ConstString_P502_ch1_Ti = "P502_ch1_Ti";
        private const string m_ConstString_P502_ch1_oG = "P502_ch1_oG";
        private const string m_ConstString_P502_ch2_US = "P502_ch2_US";
        private const string m_ConstString_P502_ch2_rA = "P502_ch2_rA";
        private const string m_ConstString_P502_ch2_Av = "P502_ch2_Av";
        private const string m_ConstString_P502_ch2_Ti = "P502_ch2_Ti";
        private const string m_ConstString_P502_ch2_oG = "P502_ch2_oG";
        private const string m_ConstString_P502_ch3_US = "P502_ch3_US";
        private const string m_ConstString_P502_ch3_rA = "P502_ch3_rA";
        private const string m_ConstString_P502_ch3_Av = "P502_ch3_Av";
        private const string m_ConstString_P502_ch3_Ti = "P502_ch3_Ti";
        private const string m_ConstString_P502_ch3_oG = "P502_ch3_oG";
        private const string m_ConstString_P502_ch4_US = "P502_ch4_US";
        private const string m_ConstString_P502_ch4_rA = "P502_ch4_rA";
        private const string m_ConstString_P502_ch4_Av = "P502_ch4_Av";
        private const string m_ConstString_P502_ch4_Ti = "P502_ch4_Ti";
        private const string m_ConstString_P502_ch4_oG = "P502_ch4_oG";
        /// <summary>
        /// The P503 block starts at 826 + 23 × 2 = 872 and ends at 894. P503_ch4_oG, at offset 3 +
        /// 15 + 4 = 22, is that last position, 894.
        /// </summary>
        private const string m_ConstString_P503_Un = "P503_Un";
        private const string m_ConstString_P503_r = "P503_r";
        private const string m_ConstString_P503_o = "P503_o";
        private const string m_ConstString_P503_ch1_US = "P503_ch1_US";
        private const string m_ConstString_P503_ch1_rA = "P503_ch1_rA";
        private const string m_ConstString_P503_ch1_Av = "P503_ch1_Av";
        private const string m_ConstString_P503_ch1_Ti = "P503_ch1_Ti";
        private const string m_ConstString_P503_ch1_oG = "P503_ch1_oG";
        private const string m_ConstString_P503_ch2_US = "P503_ch2_US";
        private const string m_ConstString_P503_ch2_rA = "P503_ch2_rA";
        private const string m_ConstString_P503_ch2_Av = "P503_ch2_Av";
        private const string m_ConstString_P503_ch2_Ti = "P503_ch2_Ti";
        private const string m_ConstString_P503_ch2_oG = "P503_ch2_oG";
        private const string m_ConstString_P503_ch3_US = "P503_ch3_US";
        private const string m_ConstString_P503_ch3_rA = "P503_ch3_rA";
        private const string m_ConstString_P503_ch3_Av = "P503_ch3_Av";
        private const string m_ConstString_P503_ch3_Ti = "P503_ch3_Ti";
        private const string m_ConstString_P503_ch3_oG = "P503_ch3_oG";
        private const string m_ConstString_P503_ch4_US = "P503_ch4_US";
        private const string m_ConstString_P503_ch4_rA = "P503_ch4_rA";
        private const string m_ConstString_P503_ch4_Av = "P503_ch4_Av";
        private const string m_ConstString_P503_ch4_Ti = "P503_ch4_Ti";
        private const string m_ConstString_P503_ch4_oG = "P503_ch4_oG";
        /// <summary>
        /// The P504 block spans 895 to 917. P504_o, at offset 2, is position 897.
        /// </summary>
        private const string m_ConstString_P504_Un = "P504_Un";
        private const string m_ConstString_P504_r = "P504_r";
        private const string m_ConstString_P504_o = "P504_o";
        private const string m_ConstString_P504_ch1_US = "P504_ch1_US";
        private const string m_ConstString_P504_ch1_rA = "P504_ch1_rA";
        private const string m_ConstString_P504_ch1_Av = "P504_ch1_Av";
        private const string m_ConstString_P504_ch1_Ti = "P504_ch1_Ti";
        private const string m_ConstString_P504_ch1_oG = "P504_ch1_oG";
        private const string m_ConstString_P504_ch2_US = "P504_ch2_US";
        private const string m_ConstString_P504_ch2_rA = "P504_ch2_rA";
        private const string m_ConstString_P504_ch2_Av = "P504_ch2_Av";
        private const string m_ConstString_P504_ch2_Ti = "P504_ch2_Ti";
        private const string m_ConstString_P504_ch2_oG = "P504_ch2_oG";
        private const string m_ConstString_P504_ch3_US = "P504_ch3_US";
        private const string m_ConstString_P504_ch3_rA = "P504_ch3_rA";
        private const string m_ConstString_P504_ch3_Av = "P504_ch3_Av";
        private const string m_ConstString_P504_ch3_Ti = "P504_ch3_Ti";
        private const string m_ConstString_P504_ch3_oG = "P504_ch3_oG";
        private const string m_ConstString_P504_ch4_US = "P504_ch4_US";
        private const string m_ConstString_P504_ch4_rA = "P504_ch4_rA";
        private const string m_ConstString_P504_ch4_Av = "P504_ch4_Av";
        private const string m_ConstString_P504_ch4_Ti = "P504_ch4_Ti";
        private const string m_ConstString_P504_ch4_oG = "P504_ch4_oG";
        /// <summary>
        /// The P505 block spans 918 to 940. P505_ch1_rA, at offset 4, is position 922.
        /// </summary>
        private const string m_ConstString_P505_Un = "P505_Un";
        private const string m_ConstString_P505_r = "P505_r";
        private const string m_ConstString_P505_o = "P505_o";
        private const string m_ConstString_P505_ch1_US = "P505_ch1_US";
        private const string m_ConstString_P505_ch1_rA = "P505_ch1_rA";
        private const string m_ConstString_P505_ch1_Av = "P505_ch1_Av";
        private const string m_ConstString_P505_ch1_Ti = "P505_ch1_Ti";
        private const string m_ConstString_P505_ch1_oG = "P505_ch1_oG";
        private const string m_ConstString_P505_ch2_US = "P505_ch2_US";
        private const string m_ConstString_P505_ch2_rA = "P505_ch2_rA";
        private const string m_ConstString_P505_ch2_Av = "P505_ch2_Av";
        private const string m_ConstString_P505_ch2_Ti = "P505_ch2_Ti";
        private const string m_ConstString_P505_ch2_oG = "P505_ch2_oG";
        private const string m_ConstString_P505_ch3_US = "P505_ch3_US";
        private const string m_ConstString_P505_ch3_rA = "P505_ch3_rA";
        private const string m_ConstString_P505_ch3_Av = "P505_ch3_Av";
        private const string m_ConstString_P505_ch3_Ti = "P505_ch3_Ti";
        private const string m_ConstString_P505_ch3_oG = "P505_ch3_oG";
        private const string m_ConstString_P505_ch4_US = "P505_ch4_US";
        private const string m_ConstString_P505_ch4_rA = "P505_ch4_rA";
        private const string m_ConstString_P505_ch4_Av = "P505_ch4_Av";
        private const string m_ConstString_P505_ch4_Ti = "P505_ch4_Ti";
        private const string m_ConstString_P505_ch4_oG = "P505_ch4_oG";
        /// <summary>
        /// The P506 block spans 941 to 963. P506_ch3_US, at offset 3 + 10 = 13, is position 954.
        /// </summary>
        private const string m_ConstString_P506_Un = "P506_Un";
        private const string m_ConstString_P506_r = "P506_r";
        private const string m_ConstString_P506_o = "P506_o";
        private const string m_ConstString_P506_ch1_US = "P506_ch1_US";
        private const string m_ConstString_P506_ch1_rA = "P506_ch1_rA";
        private const string m_ConstString_P506_ch1_Av = "P506_ch1_Av";
        private const string m_ConstString_P506_ch1_Ti = "P506_ch1_Ti";
        private const string m_ConstString_P506_ch1_oG = "P506_ch1_oG";
        private const string m_ConstString_P506_ch2_US = "P506_ch2_US";
        private const string m_ConstString_P506_ch2_rA = "P506_ch2_rA";
        private const string m_ConstString_P506_ch2_Av = "P506_ch2_Av";
        private const string m_ConstString_P506_ch2_Ti = "P506_ch2_Ti";
        private const string m_ConstString_P506_ch2_oG = "P506_ch2_oG";
        private const string m_ConstString_P506_ch3_US = "P506_ch3_US";
        private const string m_ConstString_P506_ch3_rA = "P506_ch3_rA";
        private const string m_ConstString_P506_ch3_Av = "P506_ch3_Av";
        private const string m_ConstString_P506_ch3_Ti = "P506_ch3_Ti";
        private const string m_ConstString_P506_ch3_oG = "P506_ch3_oG";
        private const string m_ConstString_P506_ch4_US = "P506_ch4_US";
        private const string m_ConstString_P506_ch4_rA = "P506_ch4_rA";
        private const string m_ConstString_P506_ch4_Av = "P506_ch4_Av";
        private const string m_ConstString_P506_ch4_Ti = "P506_ch4_Ti";
        private const string m_ConstString_P506_ch4_oG = "P506_ch4_oG";
        /// <summary>
        /// The P507 block starts at 826 + 23 × 6 = 964 and ends at 986. P507_ch2_oG, at offset 3 +
        /// 5 + 4 = 12, is position 976.
        /// </summary>
        private const string m_ConstString_P507_Un = "P507_Un";
        private const string m_ConstString_P507_r = "P507_r";
        private const string m_ConstString_P507_o = "P507_o";
        private const string m_ConstString_P507_ch1_US = "P507_ch1_US";
        private const string m_ConstString_P507_ch1_rA = "P507_ch1_rA";
        private const string m_ConstString_P507_ch1_Av = "P507_ch1_Av";
        private const string m_ConstString_P507_ch1_Ti = "P507_ch1_Ti";
        private const string m_ConstString_P507_ch1_oG = "P507_ch1_oG";
        private const string m_ConstString_P507_ch2_US = "P507_ch2_US";
        private const string m_ConstString_P507_ch2_rA = "P507_ch2_rA";
        private const string m_ConstString_P507_ch2_Av = "P507_ch2_Av";
        private const string m_ConstString_P507_ch2_Ti = "P507_ch2_Ti";
        private const string m_ConstString_P507_ch2_oG = "P507_ch2_oG";
        private const string m_ConstString_P507_ch3_US = "P507_ch3_US";
        private const string m_ConstString_P507_ch3_rA = "P507_ch3_rA";
        private const string m_ConstString_P507_ch3_Av = "P507_ch3_Av";
        private const string m_ConstString_P507_ch3_Ti = "P507_ch3_Ti";
        private const string m_ConstString_P507_ch3_oG = "P507_ch3_oG";
        private const string m_ConstString_P507_ch4_US = "P507_ch4_US";
        private const string m_ConstString_P507_ch4_rA = "P507_ch4_rA";
        private const string m_ConstString_P507_ch4_Av = "P507_ch4_Av";
        private const string m_ConstString_P507_ch4_Ti = "P507_ch4_Ti";
        private const string m_ConstString_P507_ch4_oG = "P507_ch4_oG";
        /// <summary>
        /// The P508 block spans 987 to 1009, and 1009 is the value of ENUM_P1009_vMin. P508_ch4_Av,
        /// at offset 3 + 15 + 2 = 20, is position 1007.
        /// </summary>
        private const string m_ConstString_P508_Un = "P508_Un";
        private const string m_ConstString_P508_r = "P508_r";
        private const string m_ConstString_P508_o = "P508_o";
        private const string m_ConstString_P508_ch1_US = "P508_ch1_US";
        private const string m_ConstString_P508_ch1_rA = "P508_ch1_rA";
        private const string m_ConstString_P508_ch1_Av = "P508_ch1_Av";
        private const string m_ConstString_P508_ch1_Ti = "P508_ch1_Ti";
        private const string m_ConstString_P508_ch1_oG = "P508_ch1_oG";
        private const string m_ConstString_P508_ch2_US = "P508_ch2_US";
        private const string m_ConstString_P508_ch2_rA = "P508_ch2_rA";
        private const string m_ConstString_P508_ch2_Av = "P508_ch2_Av";
        private const string m_ConstString_P508_ch2_Ti = "P508_ch2_Ti";
        private const string m_ConstString_P508_ch2_oG = "P508_ch2_oG";
        private const string m_ConstString_P508_ch3_US = "P508_ch3_US";
        private const string m_ConstString_P508_ch3_rA = "P508_ch3_rA";
        private const string m_ConstString_P508_ch3_Av = "P508_ch3_Av";
        private const string m_ConstString_P508_ch3_Ti = "P508_ch3_Ti";
        private const string m_ConstString_P508_ch3_oG = "P508_ch3_oG";
        private const string m_ConstString_P508_ch4_US = "P508_ch4_US";
        private const string m_ConstString_P508_ch4_rA = "P508_ch4_rA";
        private const string m_ConstString_P508_ch4_Av = "P508_ch4_Av";
        private const string m_ConstString_P508_ch4_Ti = "P508_ch4_Ti";
        private const string m_ConstString_P508_ch4_oG = "P508_ch4_oG";
        /// <summary>
        /// P510 follows the eight expansion blocks at 826 + 8 × 23 = 1010, the explicit value of
        /// ENUM_P510. It opens an 11-label tail that runs to WRITTEN_TIME.
        /// </summary>
        private const string m_ConstString_P510 = "P510";
        /// <summary>
        /// PL1 and PL2 take positions 1011 and 1012, matching ENUM_PL1 and ENUM_PL2.
        /// </summary>
        private const string m_ConstString_PL1 = "PL1";
        private const string m_ConstString_PL2 = "PL2";
        /// <summary>
        /// The six SC02 labels take positions 1013 to 1018 in this order: Lv_T, Lv_n, Sn_A, Ti_U,
        /// Sn_T, Sn_n. The three-dimensional ushort field m_usSC02 uses the same SC02 prefix.
        /// </summary>
        private const string m_ConstString_SC02_Lv_T = "SC02_Lv_T";
        private const string m_ConstString_SC02_Lv_n = "SC02_Lv_n";
        private const string m_ConstString_SC02_Sn_A = "SC02_Sn_A";
        private const string m_ConstString_SC02_Ti_U = "SC02_Ti_U";
        private const string m_ConstString_SC02_Sn_T = "SC02_Sn_T";
        private const string m_ConstString_SC02_Sn_n = "SC02_Sn_n";
        /// <summary>
        /// SC05 falls at position 1019, which has no ENUM_PARAMETER member, because the enum jumps
        /// from ENUM_SC02_Sn_n (1018) straight to ENUM_WRITTEN_TIME (1020). Its name matches the
        /// string array m_strSC05.
        /// </summary>
        private const string m_ConstString_SC05 = "SC05";
        /// <summary>
        /// WRITTEN_TIME is the last label declared, at position 1020. Counting P_SENSOR_NAME at 1
        /// through this label gives 1020 labels.
        /// </summary>
        private const string m_ConstString_WRITTEN_TIME = "WRITTEN_TIME";

        #endregion

        #region Enumerations

        /// <summary>
        /// Parameters of a settings file. Each value is the index of the parameter's label in
        /// m_strParameterList, so the members follow the order of that list.
        /// </summary>
        private enum ENUM_PARAMETER
        {
            /// <summary>
            /// Position 0 comes before ENUM_PSENSORNAME, which is 1, so no label declared above
            /// takes position 0.
            /// </summary>
            ENUM_PSTART = 0,
            /// <summary>
            /// The members from here to ENUM_P201_rT take values implicitly, one more than the
            /// member before. Adding a member anywhere above ENUM_P201_rT raises every later
            /// implicit value. Two such additions would make ENUM_P201_rT equal 52, the explicit
            /// value of ENUM_P201TP, and nothing would flag the clash.
            /// </summary>
            ENUM_PSENSORNAME,
            ENUM_P101_b,
            ENUM_P101_d,
            ENUM_P102_id1,
            ENUM_P102_id2,
            ENUM_P103,
            ENUM_P104,
            ENUM_P106,
            ENUM_P107_F,
            ENUM_P107_C1,
            ENUM_P108,
            ENUM_P109,
            ENUM_P110,
            ENUM_P111,
            ENUM_P112,
            ENUM_P113,
            ENUM_P114,
            ENUM_P115,
            ENUM_P116,
            ENUM_P117,
            ENUM_P121_Ad12,
            ENUM_P121_Ad34,
            ENUM_P121_Ad56,
            ENUM_P122_iP1,
            ENUM_P122_iP2,
            ENUM_P122_iP3,
            ENUM_P122_iP4,
            ENUM_P122_Pt,
            ENUM_P123_Sb1,
            ENUM_P123_Sb2,
            ENUM_P123_Sb3,
            ENUM_P123_Sb4,
            ENUM_P131,
            ENUM_P132,
            ENUM_P132_PL2,
            ENUM_P198,
            ENUM_P199,
            /// <summary>
            /// The implicit count reaches 38 here: 1 for the sensor name plus 36 singles puts the
            /// last single at 37. That equals ENUM_P38_Id, declared later as an alias for the same
            /// value.
            /// </summary>
            ENUM_P201_Unid,
            ENUM_P201_id1,
            ENUM_P201_id2,
            ENUM_P201_b,
            ENUM_P201_d,
            ENUM_P201_C,
            ENUM_P201_HoP1,
            ENUM_P201_HoP2,
            ENUM_P201_HoP3,
            ENUM_P201_HoP4,
            ENUM_P201_HoP5,
            ENUM_P201_r,
            ENUM_P201_rT,
            /// <summary>
            /// The explicit 52 skips 51, the position of the P201SA label. The implicit count from
            /// ENUM_P201_rT (50) would have given 51. The four oF members after it then take 53 to
            /// 56.
            /// </summary>
            ENUM_P201TP = 52,
            ENUM_P201oF1,
            ENUM_P201oF2,
            ENUM_P201oF3,
            ENUM_P201oF4,
            /// <summary>
            /// The explicit 798 jumps over the P202 to P240 blocks, positions 57 to 797, which have
            /// no member of their own. The value follows from 38 + 40 × 19. The P398 to P415 run
            /// after it is implicit and ends at ENUM_P415_st = 825.
            /// </summary>
            ENUM_P398 = 798,
            ENUM_P399,
            ENUM_P401_iP1,
            ENUM_P401_iP2,
            ENUM_P401_iP3,
            ENUM_P401_iP4,
            ENUM_P401_Pt,
            ENUM_P402,
            ENUM_P403,
            ENUM_P404,
            ENUM_P405,
            ENUM_P406,
            ENUM_P407_dv,
            ENUM_P407_st,
            ENUM_P408_dv,
            ENUM_P408_st,
            ENUM_P409_dv,
            ENUM_P409_st,
            ENUM_P410_dv,
            ENUM_P410_st,
            ENUM_P411,
            ENUM_P412,
            ENUM_P413_dv,
            ENUM_P413_st,
            ENUM_P414_dv,
            ENUM_P414_st,
            ENUM_P415_dv,
            ENUM_P415_st,
            /// <summary>
            /// The explicit 1010 equals 826 + 8 × 23, one past the eight expansion blocks.
            /// Positions 826 to 1009 are named only by the alias members declared below.
            /// </summary>
            ENUM_P510 = 1010,
            ENUM_PL1,
            ENUM_PL2,
            /// <summary>
            /// The six SC02 members continue implicitly from ENUM_PL2 (1012) to 1018.
            /// </summary>
            ENUM_SC02_Lv_T,
            ENUM_SC02_Lv_n,
            ENUM_SC02_Sn_A,
            ENUM_SC02_Ti_U,
            ENUM_SC02_Sn_T,
            ENUM_SC02_Sn_n,
            /// <summary>
            /// The explicit 1020 leaves 1019, the SC05 position, without a member.
            /// </summary>
            ENUM_WRITTEN_TIME = 1020,
            /// <summary>
            /// ENUM_PSTART_2 is implicitly 1021, one past ENUM_WRITTEN_TIME. Since positions start
            /// at 0, this is the count of positions 0 to 1020.
            /// </summary>
            ENUM_PSTART_2,

            // Names that carry their value: the first site block (P201..) and the first expansion
            // block (P501..) under the names the block arithmetic uses, and the ends of both runs.
            ENUM_P38_Id = 38,
            /// <summary>
            /// The implicit run continues from 38, so ENUM_P39_Id1 through ENUM_P50_rT equal the
            /// P201 members from ENUM_P201_id1 (39) to ENUM_P201_rT (50). Offset by offset, they
            /// match id1, id2, b, d, C, HoP1..HoP5, r and rT.
            /// </summary>
            ENUM_P39_Id1,
            ENUM_P40_Id2,
            ENUM_P41_SN,
            ENUM_P42_w,
            ENUM_P43_e,
            ENUM_P44_d1,
            ENUM_P45_d2,
            ENUM_P46_d3,
            ENUM_P47_d4,
            ENUM_P48_d5,
            ENUM_P49_r,
            ENUM_P50_rT,
            /// <summary>
            /// The value 51 is the P201SA position, and this alias is the only enum name for it.
            /// </summary>
            ENUM_P51_rU,
            /// <summary>
            /// The value 52 equals ENUM_P201TP. The four names after it, ENUM_P53_rA, ENUM_P54_rH,
            /// ENUM_P55_AI1 and ENUM_P56_AI2, equal ENUM_P201oF1 to ENUM_P201oF4, so the alias run
            /// covers all 19 offsets of the first site block.
            /// </summary>
            ENUM_P52_aI,
            ENUM_P53_rA,
            ENUM_P54_rH,
            ENUM_P55_AI1,
            ENUM_P56_AI2,
            /// <summary>
            /// The value 797 is the last position of the fortieth site block, 38 + 40 × 19 − 1,
            /// which is the P240oF4 position.
            /// </summary>
            ENUM_P797_AD = 797,
            /// <summary>
            /// The value 826 is one past ENUM_P415_st (825), so the first expansion block follows
            /// the P398 to P415 run directly. This alias and the two after it equal the P501
            /// positions of Un, r and o.
            /// </summary>
            ENUM_P826_vEnb0 = 826,
            ENUM_P827_vBank0,
            ENUM_P828_vCol0,
            /// <summary>
            /// The channel aliases go five per channel. ENUM_P829_AD10 to ENUM_P833_DO1 are the ch1
            /// positions of US, rA, Av, Ti and oG (829 to 833). Each later channel adds 5, so
            /// ENUM_P844_AD13 to ENUM_P848_DO4 are the ch4 positions 844 to 848.
            /// </summary>
            ENUM_P829_AD10,
            ENUM_P830_AD20,
            ENUM_P831_B10,
            ENUM_P832_E10,
            ENUM_P833_DO1,
            ENUM_P834_AD11,
            ENUM_P835_AD21,
            ENUM_P836_B11,
            ENUM_P837_E11,
            ENUM_P838_DO2,
            ENUM_P839_AD12,
            ENUM_P840_AD22,
            ENUM_P841_B12,
            ENUM_P842_E12,
            ENUM_P843_DO3,
            ENUM_P844_AD13,
            ENUM_P845_AD23,
            ENUM_P846_B13,
            ENUM_P847_E13,
            ENUM_P848_DO4,
            /// <summary>
            /// The value 1009 is the last position of the eighth expansion block, 826 + 8 × 23 − 1,
            /// which is the P508_ch4_oG position.
            /// </summary>
            ENUM_P1009_vMin = 1009
        }

        // Number of expansion units per slave.
        private enum EM_MAX_CONTACT
        {
            /// <summary>
            /// The value 8 matches the eight expansion label blocks, P501 to P508. An enum member
            /// does not convert to int implicitly, so arithmetic or array sizing with it needs the
            /// cast (int)EM_MAX_CONTACT.eMax.
            /// </summary>
            eMax = 8
        }

        // Third index of m_strIncreaseDetail.
        private enum EM_IndexOf
        {
            /// <summary>
            /// These values 0, 1 and 2 must also be cast to int before they can index an array, so
            /// the dimension they index must be at least 3 long.
            /// </summary>
            eBitPos = 0,
            eUsedStationNo = 1,
            eMode = 2
        }

        #endregion

        #region Member variables

        // Texts from the resource file
        private string m_str1EFrame;
        /// <summary>
        /// Like every string field here, this one stays null until assigned, so string methods
        /// called on it before loading would throw NullReferenceException.
        /// </summary>
        private string m_str3EFrame;
        private string m_TitleString;
        private string m_DialogCommonTitle;
        private string m_strLegacyType;
        private string m_strLegacyType2;
        private string m_strSensorType;
        private string m_strSensorType2;
        private string m_strR4ML;
        private string m_strSN001_Router;
        private string m_strSN001_EndDevice;
        /// <summary>
        /// Both arrays are declared without a size; their lengths are whatever is created when they
        /// are assigned.
        /// </summary>
        private string[] strTypeSelection;
        private string[] strChannelArray;

        // Row labels of a settings file, in file order
        private string[] m_strParameterList;

        // Files: the temporary file of a silent save, the user's file and the hash of the last save
        private string m_strTemporary;
        /// <summary>
        /// Only the field is declared here; it holds whatever path text is assigned to it, and its
        /// value starts as null.
        /// </summary>
        private string m_strUserFile;
        private string m_strOperation;
        /// <summary>
        /// This is a byte array, so == between two hashes compares references rather than content.
        /// Equal hashes must be checked element by element, or with a method such as SequenceEqual.
        /// </summary>
        private byte[] m_bHash;

        // True while the sheet holds changes that are not saved
        private bool m_bAppCommited;
        // True when a slave write stopped on the identity check (no error message then)
        private bool m_bPatchFlag;
        /// <summary>
        /// This field starts at 0, which is also the index of a grid's first row, so a stored 0 is
        /// indistinguishable from row 0 having been selected.
        /// </summary>
        private int m_iOldSelectedRow;

        // Port refresh timer
        private System.Windows.Forms.Timer timer;

        // Station selection: one radio button per displayed column
        private RadioButton[,] m_radioButtonArray;
        /// <summary>
        /// This array sits beside m_radioButtonArray, and both are two-dimensional. Each int
        /// element starts at 0 when the array is created.
        /// </summary>
        private int[,] m_radioButtonIndex;
        /// <summary>
        /// Each bool element is false when the array is created, so no device counts as selected
        /// until an element is set.
        /// </summary>
        private bool[,] m_bSelectedDevice;

        // Controls of each sheet, indexed by sheet
        private ComboBox[] m_ComboBoxGroupNumber;
        /// <summary>
        /// In these per-sheet control arrays the first index is the sheet. Creating such an array
        /// only reserves slots, each null, and creates no controls; every slot must be given a
        /// control before it is used.
        /// </summary>
        private ComboBox[] m_ComboBoxCommunicationSpeed;
        private ComboBox[] m_ComboBoxUsedFreqCh;
        private ComboBox[] m_ComboBoxFreqGroup;
        /// <summary>
        /// The used-frequency combo boxes and their labels are the only two-dimensional control
        /// arrays in this group. Both are indexed by sheet first.
        /// </summary>
        private ComboBox[,] m_ComboBoxUsedFreq;
        private Label[,] m_LabelUsedFreq;
        private NumericUpDown[] m_NumericUpDownFreqGroup;
        private Label[] m_LabelChildNum;
        private ComboBox[] m_ComboBoxMode;
        private ComboBox[] m_ComboBoxMaxRelay;
        /// <summary>
        /// There is one grid per sheet. A column of the settings sheet maps to station 0 to 64, and
        /// rows come from the m_iRow constants.
        /// </summary>
        private DataGridView[] m_DataGridView;
        private ComboBox[] m_ComboBoxPort;
        private Label[] m_labelSystemType;
        private ComboBox[] m_comboBoxSystemType;
        private Label[] m_labelRetryCount;
        private NumericUpDown[] m_numericUpDownRetryCount;
        private Label[] m_labelConnectCount;
        private NumericUpDown[] m_numericUpDownConnectCount;
        private Label[] m_labelChildTemparatureOffset;
        private NumericUpDown[] m_numericUpDownTemparatureOffset;
        private Label[] m_labelChildHumidityOffset;
        private NumericUpDown[] m_numericUpDownHumidityOffset;
        private Label[] m_labelRouterTemparatureOffset;
        private NumericUpDown[] m_numericUpDownRouterTemparatureOffset;
        private Label[] m_labelRouterHumidityOffset;
        private NumericUpDown[] m_numericUpDownRouterHumidityOffset;
        /// <summary>
        /// Unlike the label and NumericUpDown pairs above it, this label array has no input array
        /// declared beside it.
        /// </summary>
        private Label[] m_labelCommToporogy;

        // The grid and the combo box being edited in it
        private DataGridView m_dgv;
        /// <summary>
        /// The grid creates and hosts this editing control while a combo box cell is edited, and it
        /// can reuse one instance across cells. Any handler attached to it therefore remains
        /// attached when another combo cell is edited.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;

        // Ethernet settings of the master, one entry per sheet
        private string[,] m_strSelfIPAddress;
        /// <summary>
        /// The IP addresses and the subnet mask are two-dimensional per sheet, while the port,
        /// protocol and counter settings after them are one string per sheet.
        /// </summary>
        private string[,] m_strSubnetMask;
        private string[] m_strSelfPortNumber;
        private string[] m_strProtocol;
        private string[,] m_strPartnerIPAddress;
        private string[] m_strPartnerPortNumber;
        /// <summary>
        /// These network settings are held as text. Any numeric use needs a parse: int.Parse throws
        /// FormatException on empty or non-digit text, while int.TryParse returns false.
        /// </summary>
        private string[] m_strNetworkNumber;
        private string[] m_strPCNumber;
        private string[] m_strRequestIONumber;
        private string[] m_strRequestUnitNumber;
        private string[] m_strCPUManageTimer;
        private string[] m_strEthernetTimeOut;
        /// <summary>
        /// The device areas come as Kind/No pairs of parallel per-sheet arrays. In order they are
        /// bit input, bit output, word input, word output, route output, system region output and
        /// system region input. Both arrays of a pair must be read and written with the same sheet
        /// index.
        /// </summary>
        private string[] m_strBitInputKind;
        private string[] m_strBitInputNo;
        private string[] m_strBitOutputKind;
        private string[] m_strBitOutputNo;
        private string[] m_strWordInputKind;
        private string[] m_strWordInputNo;
        private string[] m_strWordOutputKind;
        private string[] m_strWordOutputNo;
        private string[] m_strRouteOutputKind;
        private string[] m_strRouteOutputNo;
        private string[] m_strSystemRegionOutputKind;
        private string[] m_strSystemRegionOutputNo;
        private string[] m_strSystemRegionInputKind;
        private string[] m_strSystemRegionInputNo;

        // Per-station settings, indexed [sheet, column]
        private string[,] m_strRelayNumber;
        /// <summary>
        /// m_strRelay15Number is three-dimensional, one dimension more than m_strRelayNumber, which
        /// is indexed [sheet, column].
        /// </summary>
        private string[,,] m_strRelay15Number;
        /// <summary>
        /// Each element starts false when the array is created, so pulse counting counts as off for
        /// a station until it is set.
        /// </summary>
        private bool[,] m_bEnablePurseCount;
        private string[,] m_strConfigPurseCount;
        /// <summary>
        /// There are two parallel pairs, count column with initial value and a second count column
        /// with a second initial value. Each pair is indexed [sheet, column] like the rest of this
        /// group.
        /// </summary>
        private string[,] m_strCountColumn;
        private string[,] m_strInitialValue;
        private string[,] m_strCountColumn2;
        private string[,] m_strInitialValue2;
        private string[,] m_strIncreaseNumber;
        /// <summary>
        /// This field has four dimensions. Its third index takes the EM_IndexOf values, cast to
        /// int.
        /// </summary>
        private string[,,,] m_strIncreaseDetail;
        /// <summary>
        /// This field has five dimensions, the most of any field here.
        /// </summary>
        private string[,,,,] m_strADSetting;
        /// <summary>
        /// The bit and word counts are per station, while the totals below are one int per sheet.
        /// Nothing here ties them together, so changing a station's count does not change its
        /// sheet's total.
        /// </summary>
        private int[,] m_iBitNumber;
        private int[,] m_iWordNumber;
        /// <summary>
        /// The bit total per sheet is the value held against m_iMaxBitNumber (2048), and the word
        /// total is its word counterpart.
        /// </summary>
        private int[] m_iTotalBitNumber;
        private int[] m_iTotalWordNumber;

        // Raw words read from the units and written back unchanged
        private string[] m_strSC05;
        /// <summary>
        /// Each element is a ushort, 0 to 65535. ushort.Parse throws OverflowException for text
        /// outside that range, including negatives.
        /// </summary>
        private ushort[,] m_usP121_Ad;
        private ushort[] m_usP198;
        /// <summary>
        /// m_usP199 and m_usP2nn_rT are two-dimensional, while m_usP198 and m_usP398 hold one word
        /// per sheet.
        /// </summary>
        private ushort[,] m_usP199;
        private ushort[,] m_usP2nn_rT;
        private ushort[] m_usP398;
        /// <summary>
        /// This array is three-dimensional and shares its prefix with the six SC02 labels,
        /// positions 1013 to 1018.
        /// </summary>
        private ushort[,,] m_usSC02;

        // Values of the personal settings dialog, one list per sheet with one entry per column
        private List<List<int>> lstUnitOperateSet;
        /// <summary>
        /// Unlike an array, a List grows only as items are added. Indexing an inner list at or
        /// beyond its Count throws ArgumentOutOfRangeException, so each sheet's list needs one
        /// entry per column before any column is read.
        /// </summary>
        private List<List<int>> lstBatteryDriveMeshSystem;
        /// <summary>
        /// The same rule holds here: the outer list and every inner list must be filled to the
        /// needed length before they are indexed.
        /// </summary>
        private List<List<int>> lstOutputFunctionSwich;

        #endregion
    }
}
