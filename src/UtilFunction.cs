using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using System.Windows.Forms;

namespace SWL31_UT
{
    /// <summary>
    /// Helpers shared by the forms.
    /// </summary>
    public static class UtilFunction
    {
        /// <summary>
        /// Turns double buffering of a control on or off. The property is protected, so it is set
        /// through reflection.
        /// </summary>
        public static void SetDoubleBuffering(Control control, bool bEnable)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                           .SetValue(control, bEnable, null);
        }

        /// <summary>
        /// Names of the Plug and Play devices that name a COM port, for example
        /// "USB Serial Port (COM3)". The list is empty where the system offers no WMI.
        /// </summary>
        public static List<string> GetDeviceNames()
        {
            List<string> lstNames = new List<string>();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                    "SELECT Caption FROM Win32_PnPEntity WHERE Caption LIKE '%(COM%'"))
                {
                    foreach (ManagementBaseObject device in searcher.Get())
                    {
                        lstNames.Add(device["Caption"].ToString());
                    }
                }
            }
            catch (NotImplementedException)
            {
            }
            return lstNames;
        }
    }
}
