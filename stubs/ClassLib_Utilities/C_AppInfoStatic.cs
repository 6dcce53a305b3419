// Stand-in for ClassLib_Utilities.C_AppInfoStatic (outside library): fixed application facts. The
// program builds its default data root from the home drive at compile time, so it is a constant.
namespace ClassLib_Utilities
{
    public static class C_AppInfoStatic
    {
        public const string strPathHomeDrive = "C:";
    }
}
