// Stand-in for ClassLib_HW.clsValveBase and clsValve_FTDI (outside library): a vent valve of the
// reservoir. clsValveBase is the simulated valve: it keeps its open/closed state (an open valve
// vents the simulated reservoir, see SimReservoir). clsValve_FTDI sends CmdOpen/CmdClose through
// the pump board; no board answers here, so it stays closed and its commands fail.
namespace ClassLib_HW
{
    public class clsValveBase
    {
        private TValveStat stat = TValveStat.Closed;

        public clsValveBase()
        {
            SimReservoir.AddValve(this);
        }

        /// <summary>Whether a command reaches the valve; the simulated one always answers.</summary>
        protected virtual bool Send(string cmd)
        {
            return true;
        }

        public string CmdOpen { get; set; } = "";

        public string CmdClose { get; set; } = "";

        public string Vname { get; set; } = "";

        public TValveStat ValveStat
        {
            get { return stat; }
        }

        public bool ValveOpen()
        {
            if (!Send(CmdOpen)) { return false; }
            stat = TValveStat.Open;
            return true;
        }

        public bool ValveClose()
        {
            if (!Send(CmdClose)) { return false; }
            stat = TValveStat.Closed;
            return true;
        }
    }

    public class clsValve_FTDI : clsValveBase
    {
        private readonly clsFTDI board;

        public clsValve_FTDI(clsFTDI board)
        {
            this.board = board;
        }

        protected override bool Send(string cmd)
        {
            return board != null && board.Send(cmd);
        }
    }
}
