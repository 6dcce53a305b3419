// clsPumpCommands: the syringe pump's solution numbers that the program compares with a pump
// task's Solution (its valve port).
namespace IxtaLin
{
    public static class clsPumpCommands
    {
        /// <summary>
        /// Conditioning solution: valve port 2, as in the pump tasks' solution lists.
        /// </summary>
        public const int Condition = (int)AppInfo.KloehnValvePositions.Conditioning;
    }
}
