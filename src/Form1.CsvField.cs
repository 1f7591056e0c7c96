using System;

namespace SWL31_UT {
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Management;  // This is part of the ManagementObjectSearcher snippit that means search your hardware for something you name.

    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes one CSV field for a value; a null value still produces a field, so later columns
        /// keep their positions.
        /// </summary>
        private void vNullCheckAndWrite(Object objArg, System.IO.StreamWriter w)
        {
           if (objArg == null)
           {
               // Empty field for null, passed through strForCsv like every other value.
               w.Write(strForCsv(""));
               return;
           }
    
           w.Write(strForCsv(objArg.ToString()));
        }
    }
}
