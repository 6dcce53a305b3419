/*
 * Enumerates the stage positions, a park spot and forty-eight tray rows, plus the sample sources.
 */
namespace IxtaLin
{
    public enum FS10K_StagePositions
    {
        /// <summary>
        /// Park is 0, and trays 1 to 6 each hold rows A to H, so Tray1A is 1 and Tray6H is 48.
        /// </summary>
        Park, Tray1A, Tray1B, Tray1C, Tray1D, Tray1E, Tray1F, Tray1G, Tray1H, Tray2A,
        Tray2B, Tray2C, Tray2D, Tray2E, Tray2F, Tray2G, Tray2H,
        Tray3A, Tray3B, Tray3C, Tray3D, Tray3E, Tray3F, Tray3G, Tray3H,
        Tray4A, Tray4B, Tray4C, Tray4D, Tray4E, Tray4F, Tray4G, Tray4H,
        Tray5A, Tray5B, Tray5C, Tray5D, Tray5E, Tray5F, Tray5G, Tray5H,
        Tray6A, Tray6B, Tray6C, Tray6D, Tray6E, Tray6F, Tray6G, Tray6H,
        SelectedRow,
        Last,
        // A selected row that was never set: like Last, no stage position.
        Undefiend = Last
    }

    public enum SMPLSRC { TRAY, VIAL }
}
