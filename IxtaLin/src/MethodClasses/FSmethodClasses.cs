using System.Windows.Forms;
using System.Drawing.Design;
using ClassLib_Utilities;
using AATI.Controls;
using IxtaLin;
using IxtaLin.FS10K_Controls;


namespace IxtaLin.MethodClasses
{
    /// <summary>
    /// Task status for serial task: when the task has finished its last step, its status is complete
    /// </summary>
    public enum TTaskStatus { Complete, Running, Paused, Error }
    /// <summary>
    /// currently defined tasks types
    /// </summary>
    public enum TTaskTypes { VacInject, Injection, Prerun, Pumping, Separation, Stage }

    /// <summary>
    /// Values follow declaration order from CONDITIONING = 0 to SEPARATION = 7, so inserting or
    /// reordering a step renumbers every step after it. The two water dips are separate members,
    /// one before MARKER and one after.
    /// </summary>
    public enum methodStepsSep
    {
        CONDITIONING, GELPUMP, PRERUN, WATERDIP1,
        MARKER, WATERDIP2, SAMPLEINJ, SEPARATION        
    }

    /// <summary>
    /// Method types:
    /// CONDITIONING: a conditioning method has no injection step, and contains at least one
    /// gel pump step (for filling the cappilary with fresh gel. NOTE, unlike run conditioning 
    /// methods, separation methods may have user defined parameters
    /// 
    /// SEPARATION: a separation method has an injection step
    /// 
    /// </summary>
    public enum methodTypes { CONDITIONING, SEPARATION, TALVEVIOD, UTILITY, WASH }


}
