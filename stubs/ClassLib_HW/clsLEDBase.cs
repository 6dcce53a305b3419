// Stand-in for ClassLib_HW.clsLEDBase and clsLED_FTDI (outside library): the blue LED that lights
// the capillaries. clsLEDBase is the simulated LED and keeps its on/off state. clsLED_FTDI sends
// LedOnCmd/LedOffCmd through the pump board; no board answers here, so it stays off.
namespace ClassLib_HW
{
    public class clsLEDBase
    {
        private TLEDStat stat = TLEDStat.lsOff;

        /// <summary>Whether the switch command reaches the LED; the simulated one always answers.</summary>
        protected virtual bool Switch(bool on)
        {
            return true;
        }

        public TLEDStat LedStat
        {
            get { return stat; }
        }

        public bool TurnOn()
        {
            if (!Switch(true)) { return false; }
            stat = TLEDStat.lsOn;
            return true;
        }

        public bool TurnOff()
        {
            if (!Switch(false)) { return false; }
            stat = TLEDStat.lsOff;
            return true;
        }
    }

    public class clsLED_FTDI : clsLEDBase
    {
        private readonly clsFTDI board;

        public clsLED_FTDI(clsFTDI board)
        {
            this.board = board;
        }

        public string LedOnCmd { get; set; } = "";

        public string LedOffCmd { get; set; } = "";

        protected override bool Switch(bool on)
        {
            return board != null && board.Send(on ? LedOnCmd : LedOffCmd);
        }
    }
}
