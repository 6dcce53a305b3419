// Stand-in for RALMENEX.Utility.Files.CIniFile (outside library): the same INI file class as
// AATI.Utility.Files.CIniFile, under the name the library and part of the program import, so that
// a file opened under one name can be handed to code written against the other.
namespace RALMENEX.Utility.Files
{
    public class CIniFile : AATI.Utility.Files.CIniFile
    {
        /// <summary>The program's own INI file, beside its executable.</summary>
        public CIniFile() : base() { }

        public CIniFile(string iniPath) : base(iniPath) { }
    }
}
