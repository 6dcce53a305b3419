// Stand-in for ClassLib_Utilities.clsAlertQueue (outside library): the alert messages waiting to be
// shown; code on any thread adds one, the main window shows and removes them.
using System.Collections.Generic;

namespace ClassLib_Utilities
{
    public class clsAlertQueue
    {
        private static readonly clsAlertQueue instance = new clsAlertQueue();

        public static clsAlertQueue Instance
        {
            get { return instance; }
        }

        public List<string> AlertMessages { get; } = new List<string>();
    }
}
