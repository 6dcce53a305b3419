/*
 * Holds the optical alignment settings: a camera sub-window and one blue channel whose capillary
 * pixel positions must lie inside a detection window. The settings are kept as XML. XmlSerializer
 * writes and reads the public fields, so SaveAlignment and GetAlignment round-trip them, and the
 * file-name constructor copies a loaded instance into itself. The static constructor writes a
 * default file when none exists. SanityCheck accepts the data only if the channel's window and
 * capillary positions are consistent.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;
using ClassLib_Utilities;
namespace IxtaLin
{
    public class clsOpticalAlignData
    {
        public bool _Set;

	    public class Channel
	    {
            public bool _Set;
            public bool _RefBase;
            public Rectangle _Window;
            public int[] _Capillary;
            public double _Threshold;
            public double _PDWidth;
            public Channel()
            {
                // A new channel has an empty window, so it fails SanityCheck until a window and
                // positions are assigned. The capillary array starts all zero, with one slot per
                // AppInfo.CapCount.
                _Set = false;
                _Threshold = 0;
                _PDWidth = 3;
                _RefBase = false;
                _Window = Rectangle.Empty;
                _Capillary = new int[AppInfo.CapCount];
            }
            /// <summary>
            /// Passes only if the window is non-empty, there is one position per capillary, and the
            /// positions sit in [X, X+Width) in strictly increasing order. With X=100 and Width=50,
            /// {100,120,149} passes, while {100,120,120} and {100,150,...} fail.
            /// </summary>
            public bool SanityCheck()
            {
                bool Passed = false;
                if (_Window != Rectangle.Empty && _Capillary != null && _Capillary.Length == AppInfo.CapCount)
                {
                    bool Result = true;
                    for (int i = 0; Result == true && i < _Capillary.Length; i++) 
                    {
                        if ( _Capillary[i] < _Window.X || _Capillary[i] >= _Window.X + _Window.Width ||
                                (i>0 && _Capillary[i-1]>=_Capillary[i]) )
                            Result = false;
                    }

                    Passed = Result;
                }
                return Passed;
            }
	    }

        public Channel _Blue;

        public Rectangle _CameraSubWindow;

        
        public clsOpticalAlignData()
        {
            _Set = false;

            // Without a connected camera the sub-window stays Rectangle.Empty.
            if ( clsCameraConnect.Instance.Camera != null )
            {
                _CameraSubWindow = ( clsCameraConnect.Instance.Camera.WindowMax );
            }


            _Blue = new Channel();


        }

        public clsOpticalAlignData(string FileName)
        {
            clsOpticalAlignData Temp;
            // Fields are copied from the deserialized instance. A load failure is turned into an
            // exception here instead of a false return.
            if ( clsOpticalAlignData.GetAlignment( FileName, out Temp ) )
            {

                _CameraSubWindow = ( Temp._CameraSubWindow );
                _Blue = Temp._Blue;
                _Set = Temp._Set;
            }
            else
            {
                throw new Exception( "Could not open capillary alignment file" );
            }


        }

        public bool SanityCheck()
        {
            bool Passed = false;

            if( _Blue.SanityCheck() )
            {
                Passed = true;
            }
            return Passed;
        }
        static clsOpticalAlignData()
        {
            string ManagedAssemblyName = Path.GetFileName( Application.ExecutablePath );
            // A default file is written only when the running executable is the module that
            // defines AppInfo and no alignment file exists yet.
            if ( ( ( Assembly )Assembly.GetAssembly( typeof( AppInfo ) ) ).GetModule( ManagedAssemblyName ) != null &&
                !File.Exists( AppInfo.FS_Alignment ) )
            {
                clsOpticalAlignData cal = new clsOpticalAlignData();
                clsOpticalAlignData.SaveAlignment( AppInfo.FS_Alignment, cal );
            }
        }
        public static bool SaveAlignment(string FileName, clsOpticalAlignData Alignment)
        {
            bool Passed = false;
            // Any I/O or serialization error is logged and reported as false rather than thrown.
            try
            {
                XmlSerializer xmlSerial = new XmlSerializer(typeof(clsOpticalAlignData));
                StreamWriter swriter = new StreamWriter(FileName);
                xmlSerial.Serialize(swriter, Alignment);
                swriter.Close();
                Passed = true;
            }
            catch (Exception e)
            {
                clsLog.ErrorLog("Capillary Align", "SaveAlignment: " + e.Message);
            }
            return Passed;
        }

        public static bool GetAlignment(string FileName, out clsOpticalAlignData Alignment)
        {
            bool Passed = false;

            try
            {
                using (StreamReader sreader = new StreamReader(FileName))
                {
                    XmlSerializer xmlSerial = new XmlSerializer(typeof(clsOpticalAlignData));
                    System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(sreader);
                    Object cal = xmlSerial.Deserialize(xmlReader);
                    Alignment = cal as clsOpticalAlignData;

                    xmlReader.Close();
                }
                Passed = true;
            }
            catch ( Exception e )
            {
                clsLog.ErrorLog( "Capillary Align", "GetAlignment: " + e.Message );
                // On failure Alignment is set to null, so callers must check the return value
                // before using it.
                Alignment = null;
            }
            return Passed;
        }
    }
}
