using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SWL31_UT
{
    /// <summary>
    /// Texts of the user interface, read once from Resources.dat beside the program. Each line of
    /// that file holds a key, a tab and the text.
    /// </summary>
    public class ResourcesDat
    {
        private static ResourcesDat m_Instance;
        private Dictionary<string, string> m_dicResource = new Dictionary<string, string>();

        private ResourcesDat()
        {
            string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources.dat");
            foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
            {
                int iTab = strLine.IndexOf('\t');
                if (0 < iTab)
                {
                    m_dicResource[strLine.Substring(0, iTab)] = strLine.Substring(iTab + 1);
                }
            }
        }

        /// <summary>The one instance, created on first use.</summary>
        public static ResourcesDat Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new ResourcesDat();
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Returns the text stored under strKey, or the key itself when the file has no such line.
        /// </summary>
        public string GetResource(string strKey)
        {
            string strText;
            return m_dicResource.TryGetValue(strKey, out strText) ? strText : strKey;
        }
    }
}
