using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SWL31_UT
{
    public partial class Form1 : Form
    {
        // 開く[Open]クリック
        private void button1_Click(object sender, EventArgs e)
        {
            vbutton1_Click(false);
        }

        // 保存[Save]クリック
        private void button2_Click(object sender, EventArgs e)
        {
            button2_ClickCallback(false);
        }

        /// <summary>
        /// One CSV cell: the value in double quotes followed by the separator.
        /// </summary>
        private string strForCsv(string strValue)
        {
            return "\"" + strValue + "\",";
        }

        /// <summary>
        /// Opens a settings file: at start (bStart true) the file named on the command line, if
        /// any, otherwise the file the user picks. A file changed after it was saved is reported
        /// and not loaded. Each row of a good file is stored by the index of its label in
        /// m_strParameterList, and the "SheetName=" cell names the sheet.
        /// </summary>
        private void vbutton1_Click(bool bStart)
        {
            string strFilePath;
            if (bStart)
            {
                // The arguments are joined with spaces, as vbutton4_Click rebuilds the same path.
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length < 2)
                {
                    return;
                }
                strFilePath = String.Join(" ", args, 1, args.Length - 1);
            }
            else
            {
                OpenFileDialog fd = new OpenFileDialog();
                fd.Filter = ResourcesDat.Instance.GetResource("CONMMA_SEPARATED");
                if (DialogResult.OK != fd.ShowDialog())
                {
                    return;
                }
                strFilePath = fd.FileName;
            }

            try
            {
                switch (enuCheckFile(strFilePath))
                {
                    case ENUM_FILE_CHECK_RESULT.ENUM_FILE_TIME_STAMP_ERROR:
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_TIME_STAMP_ERROR"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    case ENUM_FILE_CHECK_RESULT.ENUM_FILE_MD5_ERROR:
                        MessageBox.Show(ResourcesDat.Instance.GetResource("MESSAGE_MD5_ERROR"), m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                }

                foreach (string strLine in File.ReadAllLines(strFilePath, Encoding.GetEncoding("shift_jis")))
                {
                    // Every cell is quoted and followed by a comma. Values hold no double quotes,
                    // but the sheet name may hold commas, so cells are split at "," only.
                    string[] stArrayData = strLine.TrimEnd(',').Split(new string[] { "\",\"" }, StringSplitOptions.None);
                    for (int i = 0; i < stArrayData.Length; i++)
                    {
                        stArrayData[i] = stArrayData[i].Trim('"');
                    }

                    if (stArrayData[0].StartsWith("SheetName="))
                    {
                        this.tabControl1.TabPages[0].Text = stArrayData[0].Substring("SheetName=".Length);
                        continue;
                    }

                    // The first and last entries of the list are empty and name no parameter.
                    int iParameter = Array.IndexOf(m_strParameterList, stArrayData[0], 1, m_strParameterList.Length - 2);
                    if (0 < iParameter)
                    {
                        vStoreToGUI(0, (ENUM_PARAMETER)iParameter, stArrayData);
                    }
                }

                // The bit and word counts follow the expansion units, which come late in the file.
                vChildNumber_ChangedEx(0);
                m_strUserFile = strFilePath;
                this.Text = strFilePath + " - " + m_TitleString;
                m_bAppCommited = false;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, m_DialogCommonTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
