namespace ClassLib_AutoDataProcessing
{
    /// <summary>
    /// Outcome of one report run, as read from its error log by clsLogFileReader.
    /// </summary>
    public enum RunStatus
    {
        OK,
        ISSUES,
        FAIL
    }
}
