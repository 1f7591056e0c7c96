/*
 * Defines Form1's private result codes for a file check: OK, a timestamp error or an MD5 error.
 */
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO.Ports;
using System.Windows.Forms;


namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        private enum ENUM_FILE_CHECK_RESULT
        {
            /// <summary>
            /// Zero is the enum's default value, so an unassigned result variable reads as OK.
            /// </summary>
            ENUM_FILE_CHECK_OK = 0,
            ENUM_FILE_TIME_STAMP_ERROR = 1,
            ENUM_FILE_MD5_ERROR = 2,
        }
    }
}
