// Stand-in for ClassLib_Utilities.clsPasswordUtils (outside library): the program keeps its database
// connection string encoded in its configuration. Nothing is decoded here: CoDecode hands the stored
// text back unchanged.
namespace ClassLib_Utilities
{
    public static class clsPasswordUtils
    {
        public static string CoDecode(string text)
        {
            return text;
        }
    }
}
