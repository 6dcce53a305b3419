// Stand-in for AATI.Utility.Files.RawFile (outside library): the raw data file of a separation. It
// holds a header (the run's settings, see the properties) and then one frame per reading: the
// camera's column values across the capillary window, PixelsPerFrame values; capillary i is at
// pixel CapillaryLocations[i] (counted from 1).
// Layout, little-endian: "RAWF", an int32 header length (the offset of the first frame), the header
// properties in the order declared below (text as 64 bytes of UTF-8 padded with zeros, numbers and
// flags as BinaryWriter writes them, CapillaryLocations as a ushort count and the values), then the
// frames, PixelsPerFrame ushorts each. The header keeps its size for a given count of capillaries,
// so WriteHeader can rewrite it in front of frames already written. Read opens such a file, or a
// .db3 database that ClassLib_Utilities.clsResultsDB made from one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ClassLib_Utilities;

namespace AATI.Utility.Files
{
    public class RawFile
    {
        private const string Magic = "RAWF";
        private const int TextBytes = 64;

        public RawFile(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        /// <summary>The frames Read loaded (none for a file being written).</summary>
        public List<ushort[]> Frames { get; } = new List<ushort[]>();

        // The header, in file order.
        public string DeviceID { get; set; } = string.Empty;
        public string Version { get; set; } = string.Empty;
        public string DateCreated { get; set; } = string.Empty;
        public string TimeCreated { get; set; } = string.Empty;
        public ushort PreRunTime { get; set; }
        public float PreRunVoltage { get; set; }
        public ushort InjectionTime { get; set; }
        public float InjectionVoltage { get; set; }
        public float SeparationVoltage { get; set; }
        public ushort TotalTime { get; set; }
        public ushort Wavelength1 { get; set; }
        public ushort Wavelength2 { get; set; }
        /// <summary>Frames per second.</summary>
        public int FrameRate { get; set; }
        public ushort AtoDHigh { get; set; }
        public ushort AtoDLow { get; set; }
        public short VoltageGradient { get; set; }
        public float InitialVoltage { get; set; }
        public ushort Period { get; set; }
        public ushort RampingPeriod { get; set; }
        public float VacuumLevel { get; set; }
        public bool Direct { get; set; }
        public bool VACEbool { get; set; }
        public double VACEdouble { get; set; }
        public bool ReferenceCorrection { get; set; }
        public byte DetectionType { get; set; }
        public ushort PixelsPerFrame { get; set; }
        public string CapArraySN { get; set; } = string.Empty;
        public ushort CapArrayRuns { get; set; }
        public byte NumColors { get; set; }
        public string DevSerialNumber { get; set; } = string.Empty;
        public string DevVersion { get; set; } = string.Empty;
        public string BcDiluent { get; set; } = string.Empty;
        public string BcLadderLot { get; set; } = string.Empty;
        public ushort[] CapillaryLocations { get; set; } = new ushort[0];

        /// <summary>Opens a raw data file (or a .db3 made from one) with its header and all its frames.</summary>
        public static RawFile Read(string fileName)
        {
            if (string.Equals(Path.GetExtension(fileName), ".db3", StringComparison.OrdinalIgnoreCase))
            {
                return clsResultsDB.ReadRaw(fileName);
            }
            RawFile raw = new RawFile(fileName);
            using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
            {
                if (Encoding.ASCII.GetString(r.ReadBytes(4)) != Magic) { throw new InvalidDataException(fileName + " is not a raw data file."); }
                long frameStart = r.ReadInt32();
                foreach (PropertyInfo p in Fields())
                {
                    Type t = p.PropertyType;
                    object v;
                    if (t == typeof(string)) { v = Encoding.UTF8.GetString(r.ReadBytes(TextBytes)).TrimEnd('\0'); }
                    else if (t == typeof(ushort[]))
                    {
                        ushort[] a = new ushort[r.ReadUInt16()];
                        for (int i = 0; i < a.Length; i++) { a[i] = r.ReadUInt16(); }
                        v = a;
                    }
                    else if (t == typeof(ushort)) { v = r.ReadUInt16(); }
                    else if (t == typeof(short)) { v = r.ReadInt16(); }
                    else if (t == typeof(int)) { v = r.ReadInt32(); }
                    else if (t == typeof(float)) { v = r.ReadSingle(); }
                    else if (t == typeof(double)) { v = r.ReadDouble(); }
                    else if (t == typeof(byte)) { v = r.ReadByte(); }
                    else { v = r.ReadBoolean(); }
                    p.SetValue(raw, v);
                }
                r.BaseStream.Position = frameStart;
                int size = raw.PixelsPerFrame * 2;
                while (size > 0 && r.BaseStream.Length - r.BaseStream.Position >= size)
                {
                    raw.Frames.Add(FrameFromBytes(r.ReadBytes(size)));
                }
            }
            return raw;
        }

        /// <summary>One capillary's trace: its pixel's value in each frame (capillary from 0).</summary>
        public double[] GetTrace(int capillary)
        {
            int pixel = Math.Max(0, Math.Min(PixelsPerFrame - 1, CapillaryLocations[capillary] - 1));
            return Frames.Select(f => (double)f[pixel]).ToArray();
        }

        /// <summary>Writes the header at the start of the file; with frames already behind it, it must keep its size.</summary>
        public void WriteHeader(FileMode mode)
        {
            byte[] head = HeaderBytes();
            using (FileStream fs = new FileStream(FileName, mode, FileAccess.ReadWrite))
            {
                if (fs.Length >= 8)
                {
                    byte[] old = new byte[8];
                    fs.Read(old, 0, 8);
                    int oldLength = BitConverter.ToInt32(old, 4);
                    if (fs.Length <= oldLength) { fs.SetLength(0); }
                    else if (oldLength != head.Length) { throw new IOException("The new header of " + FileName + " does not fit before its frames."); }
                }
                fs.Position = 0;
                fs.Write(head, 0, head.Length);
            }
        }

        /// <summary>Appends one frame of PixelsPerFrame values.</summary>
        public void WriteFrame(ushort[] frame)
        {
            if (frame.Length != PixelsPerFrame) { throw new ArgumentException("A frame of " + FileName + " holds " + PixelsPerFrame + " values, not " + frame.Length + "."); }
            if (!File.Exists(FileName)) { throw new InvalidOperationException("The header of " + FileName + " is not written yet."); }
            byte[] bytes = FrameBytes(frame);
            using (FileStream fs = new FileStream(FileName, FileMode.Append, FileAccess.Write))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>Writes the whole file anew, the header and the frames in Frames.</summary>
        internal void WriteAll()
        {
            WriteHeader(FileMode.Create);
            using (FileStream fs = new FileStream(FileName, FileMode.Append, FileAccess.Write))
            {
                foreach (ushort[] frame in Frames)
                {
                    byte[] bytes = FrameBytes(frame);
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
        }

        /// <summary>The header as name and text pairs (for the database).</summary>
        internal IEnumerable<KeyValuePair<string, string>> HeaderTexts()
        {
            foreach (PropertyInfo p in Fields())
            {
                object v = p.GetValue(this);
                string text = v is ushort[] ? string.Join(",", (ushort[])v)
                    : v is IFormattable ? ((IFormattable)v).ToString(v is float || v is double ? "R" : null, CultureInfo.InvariantCulture)
                    : Convert.ToString(v, CultureInfo.InvariantCulture);
                yield return new KeyValuePair<string, string>(p.Name, text);
            }
        }

        internal void SetHeaderText(string name, string text)
        {
            PropertyInfo p = Fields().FirstOrDefault(f => f.Name == name);
            if (p == null) { return; }
            p.SetValue(this, p.PropertyType == typeof(ushort[])
                ? text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => ushort.Parse(s, CultureInfo.InvariantCulture)).ToArray()
                : Convert.ChangeType(text, p.PropertyType, CultureInfo.InvariantCulture));
        }

        internal static byte[] FrameBytes(ushort[] frame)
        {
            byte[] bytes = new byte[frame.Length * 2];
            Buffer.BlockCopy(frame, 0, bytes, 0, bytes.Length);
            return bytes;
        }

        internal static ushort[] FrameFromBytes(byte[] bytes)
        {
            ushort[] frame = new ushort[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, frame, 0, frame.Length * 2);
            return frame;
        }

        // The header properties: those with a public setter, in declaration order.
        private static IEnumerable<PropertyInfo> Fields()
        {
            return typeof(RawFile).GetProperties().Where(p => p.GetSetMethod() != null).OrderBy(p => p.MetadataToken);
        }

        private byte[] HeaderBytes()
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(Encoding.ASCII.GetBytes(Magic));
                w.Write(0);
                foreach (PropertyInfo p in Fields())
                {
                    object v = p.GetValue(this);
                    if (p.PropertyType == typeof(string))
                    {
                        string s = (string)v ?? string.Empty;
                        while (Encoding.UTF8.GetByteCount(s) > TextBytes) { s = s.Substring(0, s.Length - 1); }
                        byte[] b = new byte[TextBytes];
                        Encoding.UTF8.GetBytes(s, 0, s.Length, b, 0);
                        w.Write(b);
                    }
                    else if (p.PropertyType == typeof(ushort[]))
                    {
                        ushort[] a = (ushort[])v ?? new ushort[0];
                        w.Write((ushort)a.Length);
                        foreach (ushort u in a) { w.Write(u); }
                    }
                    else if (v is ushort) { w.Write((ushort)v); }
                    else if (v is short) { w.Write((short)v); }
                    else if (v is int) { w.Write((int)v); }
                    else if (v is float) { w.Write((float)v); }
                    else if (v is double) { w.Write((double)v); }
                    else if (v is byte) { w.Write((byte)v); }
                    else { w.Write((bool)v); }
                }
                w.Flush();
                byte[] head = ms.ToArray();
                BitConverter.GetBytes(head.Length).CopyTo(head, 4);
                return head;
            }
        }
    }
}
