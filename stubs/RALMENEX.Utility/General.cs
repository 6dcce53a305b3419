// Stand-in for RALMENEX.Utility.General (outside library): the same class as AATI.Utility.General
// (file names from a date and time), under the name part of the program calls it by.
namespace RALMENEX.Utility
{
    public class General : AATI.Utility.General
    {
        protected General() { }
    }
}
