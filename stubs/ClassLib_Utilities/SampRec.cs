// Stand-in for ClassLib_Utilities.SampRec (outside library): one sample's record, the well it sits
// in and its sample ID.
namespace ClassLib_Utilities
{
    public class SampRec
    {
        public string Well = string.Empty;
        public string sampID = string.Empty;
    }
}
