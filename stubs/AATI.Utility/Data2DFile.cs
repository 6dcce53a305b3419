// Stand-in for AATI.Utility.Files.Data2DFile (outside library): a file of camera frames (.raw2D).
// One plain binary layout, written and read by this class: a fixed 152-byte header (the 8 ASCII
// bytes "DATA2D01"; Width, Height, BinX, BinY, Wavelength1, Wavelength2 as 16-bit values;
// FrameRate as a 32-bit value; DateCreated and TimeCreated as UTF-8 text padded with zeros to 64
// bytes each), then the frames, each Width x Height 16-bit pixels, column by column (x outer,
// y inner, as the camera's Image2DArr[x][y]). All numbers little-endian.
using System;
using System.IO;
using System.Text;

namespace AATI.Utility.Files
{
    public class Data2DFile
    {
        private const string Magic = "DATA2D01";
        private const int TextBytes = 64;
        private const int HeaderBytes = 8 + 6 * 2 + 4 + 2 * TextBytes;
        private readonly string path;

        public Data2DFile(string fileName)
        {
            path = fileName;
        }

        public ushort Width { get; set; }
        public ushort Height { get; set; }
        public ushort BinX { get; set; }
        public ushort BinY { get; set; }
        public ushort Wavelength1 { get; set; }
        public ushort Wavelength2 { get; set; }
        public int FrameRate { get; set; }
        public string DateCreated { get; set; } = "";
        public string TimeCreated { get; set; } = "";

        /// <summary>Writes the header at the start of the file; FileMode.Create starts a new file.</summary>
        public void WriteHeader(FileMode mode)
        {
            using (FileStream fs = new FileStream(path, mode, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(fs))
            {
                w.Write(Encoding.ASCII.GetBytes(Magic));
                w.Write(Width); w.Write(Height); w.Write(BinX); w.Write(BinY);
                w.Write(Wavelength1); w.Write(Wavelength2);
                w.Write(FrameRate);
                w.Write(Text(DateCreated));
                w.Write(Text(TimeCreated));
            }
        }

        /// <summary>Appends one frame of Width x Height pixels.</summary>
        public void WriteFrame(ushort[] frame)
        {
            if (frame == null || frame.Length != Width * Height)
            {
                throw new ArgumentException("Frame size does not match the header's " + Width + " x " + Height);
            }
            byte[] bytes = RawFile.FrameBytes(frame);
            using (FileStream fs = new FileStream(path, FileMode.Append, FileAccess.Write))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>Number of whole frames in the file (after ReadHeader).</summary>
        public int FrameCount { get; private set; }

        /// <summary>Reads the header; false when the file is missing or not in this layout.</summary>
        public bool ReadHeader()
        {
            FrameCount = 0;
            if (!File.Exists(path)) { return false; }
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader r = new BinaryReader(fs))
            {
                if (fs.Length < HeaderBytes || Encoding.ASCII.GetString(r.ReadBytes(8)) != Magic) { return false; }
                Width = r.ReadUInt16(); Height = r.ReadUInt16(); BinX = r.ReadUInt16(); BinY = r.ReadUInt16();
                Wavelength1 = r.ReadUInt16(); Wavelength2 = r.ReadUInt16();
                FrameRate = r.ReadInt32();
                DateCreated = Encoding.UTF8.GetString(r.ReadBytes(TextBytes)).TrimEnd('\0');
                TimeCreated = Encoding.UTF8.GetString(r.ReadBytes(TextBytes)).TrimEnd('\0');
                long frameBytes = 2L * Width * Height;
                if (frameBytes > 0) { FrameCount = (int)((fs.Length - HeaderBytes) / frameBytes); }
            }
            return true;
        }

        /// <summary>Reads frame number index (from 0), laid out as WriteFrame takes it.</summary>
        public ushort[] ReadFrame(int index)
        {
            int frameBytes = 2 * Width * Height;
            byte[] bytes = new byte[frameBytes];
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Position = HeaderBytes + (long)index * frameBytes;
                int read = 0, n;
                while (read < frameBytes && (n = fs.Read(bytes, read, frameBytes - read)) > 0) { read += n; }
                if (read < frameBytes) { throw new EndOfStreamException("Frame " + index + " is past the end of " + path); }
            }
            return RawFile.FrameFromBytes(bytes);
        }

        private static byte[] Text(string s)
        {
            byte[] b = new byte[TextBytes];
            byte[] t = Encoding.UTF8.GetBytes(s ?? "");
            Array.Copy(t, b, Math.Min(t.Length, TextBytes));
            return b;
        }
    }
}
