/*
 * Lists a run's three states; Ready has the default value 0.
 */
using System.Windows.Forms;
using AATI.Controls;
using IxtaLin;
using IxtaLin.MethodClasses;
using ClassLib_Utilities;

namespace IxtaLin.FS10K_Controls
{
    public enum TRunStatus { Ready, Running, Error };

 
}
