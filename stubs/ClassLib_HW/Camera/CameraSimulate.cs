// Stand-in for ClassLib_HW.Camera.CameraSimulate and CameraStarlight (outside library), the two
// cameras clsCameraConnect creates. CameraSimulate plays back the frames of a .raw2D file (the
// Data2DFile layout) one per image read, starting over after the last; its sensor is the file's
// frame size. CameraStarlight is the instrument's real camera; none can be found here, so it does
// not connect.
using System.Drawing;
using AATI.Utility.Files;

namespace ClassLib_HW.Camera
{
    public class CameraSimulate : CameraDevice
    {
        private readonly Data2DFile file;
        private int next = 0;

        public CameraSimulate(string fileName)
        {
            file = new Data2DFile(fileName);
        }

        protected override bool Open()
        {
            if (!file.ReadHeader() || file.FrameCount == 0) { return false; }
            SensorFrame = new Rectangle(0, 0, file.Width, file.Height);
            next = 0;
            return true;
        }

        protected override ushort[] NextFrame()
        {
            ushort[] frame = file.ReadFrame(next);
            next = (next + 1) % file.FrameCount;
            return frame;
        }
    }

    public class CameraStarlight : CameraDevice
    {
        protected override bool Open()
        {
            return false;
        }

        protected override ushort[] NextFrame()
        {
            return null;
        }
    }
}
