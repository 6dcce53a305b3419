// Stand-in for AATI.Utility.clsRawFileMerge (outside library): merges the raw files of the runs of
// one merge group (one row of a plate each) into one raw file, as if one run had read all their
// capillaries: frame t of the result is frame t of each file, side by side, in the order given; the
// capillary locations follow, shifted past the pixels of the files before. The header is the first
// file's; the result has as many frames as the shortest file. A .db3 made from a raw file may stand
// in for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AATI.Utility.Files;

namespace AATI.Utility
{
    public class clsRawFileMerge
    {
        private static readonly clsRawFileMerge instance = new clsRawFileMerge();

        public static clsRawFileMerge Instance
        {
            get { return instance; }
        }

        /// <summary>Why the last merge failed.</summary>
        public string ErrorMsg { get; private set; } = string.Empty;

        public bool mergeRawFiles(string[] inFiles, string outFile)
        {
            ErrorMsg = string.Empty;
            try
            {
                List<RawFile> raws = inFiles.Select(f => RawFile.Read(f)).ToList();
                if (raws.Count == 0) { throw new ArgumentException("No files to merge."); }
                if (raws.Sum(r => (int)r.PixelsPerFrame) > ushort.MaxValue) { throw new InvalidDataException("Too many pixels per frame to merge."); }

                RawFile merged = new RawFile(outFile);
                foreach (KeyValuePair<string, string> field in raws[0].HeaderTexts()) { merged.SetHeaderText(field.Key, field.Value); }
                List<ushort> locations = new List<ushort>();
                int offset = 0;
                foreach (RawFile raw in raws)
                {
                    locations.AddRange(raw.CapillaryLocations.Select(l => (ushort)(l + offset)));
                    offset += raw.PixelsPerFrame;
                }
                merged.PixelsPerFrame = (ushort)offset;
                merged.CapillaryLocations = locations.ToArray();
                int frames = raws.Min(r => r.Frames.Count);
                for (int t = 0; t < frames; t++)
                {
                    merged.Frames.Add(raws.SelectMany(r => r.Frames[t]).ToArray());
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(outFile)));
                merged.WriteAll();
                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = "Merge to " + outFile + " failed: " + ex.Message;
                return false;
            }
        }
    }
}
