/*
 * Holds the one shared camera connection for the program and builds it on request. Connect first
 * disconnects any existing device, then creates either a simulated camera fed from a raw data file
 * or a real CameraStarlight, depending on C_Config._SimCam. After a successful connect it pushes
 * the configured exposure time and exposures per image to the device. Disconnect and Connect both
 * work on the same camera field, which other code can also read or replace through the Camera
 * property.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ClassLib_HW.Camera;
using ClassLib_Utilities;

namespace IxtaLin
{
    class clsCameraConnect
    {
        // singleton pattern
        private static clsCameraConnect instance = new clsCameraConnect();
        public static clsCameraConnect Instance
        {
            get { return instance; }
        }
        // singleton pattern: private constructor
        private clsCameraConnect()
        {

        }

        private ClassLib_HW.Camera.CameraDevice camera;
        // camera access
        public CameraDevice Camera
        {
            get { return camera; }
            set { camera = value; }
        }

        /// <summary>
        /// Attempt to disconnect connected camera if there is a connected camera
        /// </summary>
        /// <returns>true if no connected camera after disconnect</returns>
        public bool Disconnect()
        {
            // Starts true so that having no camera object at all counts as disconnected.
            bool b = true;

            if ( camera != null )
            {
                camera.Disconnect();
                // The result comes from asking the device after the call, not from the Disconnect
                // call itself.
                b = (! camera.IsConnected);
            }
            return b;
        }

        /// <summary>
        /// Attempt to connect camera
        /// </summary>
        /// <returns>true if succeeded</returns>
        public bool Connect()
        {
            bool b = false;

            try
            {
                Disconnect();   // should be already disconnected, but do it just to be safe!
                if (C_Config._SimCam == true)
                {
                    // A saved simulation file path is used directly. Only when that file no longer
                    // exists is the user asked to pick one, and the choice is written back to
                    // C_Config.simCameraPath for next time.
                    if (File.Exists(C_Config.simCameraPath) == true)
                        camera = new CameraSimulate(C_Config.simCameraPath);
                    else
                    {
                        OpenFileDialog d = new OpenFileDialog();
                        // An empty string from the language table means there is no translation,
                        // so the English title is used instead.
                        string s = clsLanguage.GetText("Select camera data file");
                        if (s == string.Empty)
                            d.Title = "Select data file for simulated camera";
                        else
                            d.Title = s;

                        string sPath = Path.GetDirectoryName(Application.ExecutablePath);
                        d.InitialDirectory = sPath;
                        d.Filter = "Raw 2D data file (*.raw2D)|*.raw2D|All Files (*.*)|*.*";

                        DialogResult result = d.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            C_Config.simCameraPath = d.FileName;
                            camera = new CameraSimulate(C_Config.simCameraPath);
                        }
                    }
                }
                else
                    camera = new CameraStarlight();

                b = camera.Connect();

                // The connected state is checked again and decides the result, replacing the value
                // Connect returned.
                if (camera.IsConnected)
                {
                    camera.ExposureMilliSec = C_Config._CamExposureMS;
                    camera.ExpPerImage = (short)C_Config._ExposuresPerImage;
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. b then keeps whatever value it had,
                // which is false unless the exception came after camera.Connect set it.
                clsLog.ErrorLog("Camera", "Camera connection exception: \n" + ex);
            }
            return b;
        }
    }
}
