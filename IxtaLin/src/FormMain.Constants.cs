using System;
using System.Windows.Forms;

namespace IxtaLin
{
	public partial class FormMain : Form
	{
        /// <summary>
        /// The length of the length portion of a capillary array s/n 
        /// </summary>
        private static readonly int CAPILLARY_ARRAY_SERIAL_NUMBER_LENGTH = 12;
        /// <summary>
        /// The characters indicate the type of capillary array
        /// </summary>
        private static readonly string[] CAPILLARY_ARRAY_SERIAL_NUMBER_SUFFIX = new string[] { "SFS", "LFS" };

        /// <summary>
        /// The name of the manual PDF document
        /// </summary>
        private static readonly string CAP_ARRAY_MANUAL_FILENAME = "Chapter 09 - Capillary Array.pdf";

        /// <summary>
        /// Polling interval for capillary array count.
        /// </summary>
        private static readonly int capArrayCount_PollingInterval = 600;

        /// <summary>
        /// Set once, when FormMain's static fields are initialized.
        /// </summary>
        static DateTime ProgramStartTime = DateTime.Now;

        /// <summary>
        /// Matches the Win32 LASTINPUTINFO layout; cbSize must hold the struct size, 8 bytes,
        /// before GetLastInputInfo is called.
        /// </summary>
        internal struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }
	}
}
