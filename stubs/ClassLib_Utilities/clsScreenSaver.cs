// Stand-in for ClassLib_Utilities.clsScreenSaver (outside library): the original turned the Windows
// screen saver off while the program runs and back on at exit. There is no such screen saver here,
// so both do nothing.
namespace ClassLib_Utilities
{
    public static class clsScreenSaver
    {
        public static void Enable() { }

        public static void Disable() { }
    }
}
