// Stand-in for ClassLib_HW.clsHVBase and clsHV_FTDI (outside library): the high-voltage supply.
// clsHVBase is the simulated supply: it keeps the set voltage, the on/off state and the hood
// interlock (always closed here), and reads back the set voltage while it is on, with the current
// of a fixed 100 MOhm load (90 uA at 9 kV). clsHV_FTDI drives the supply through its USB board;
// no board answers here, so its commands and readings fail.
namespace ClassLib_HW
{
    public class clsHVBase
    {
        private const double LoadMOhm = 100;
        private readonly object sync = new object();
        private int vSet = 0;
        private bool on = false, interlock = false;
        private double vRead = 0, current = 0;

        /// <summary>Whether a command reaches the supply; the simulated one always answers.</summary>
        protected virtual bool Send(string cmd)
        {
            return true;
        }

        /// <summary>Highest settable voltage, in volts.</summary>
        public int MaxHv
        {
            get { return 30000; }
        }

        public THVEnables HVEnable
        {
            get { return on ? THVEnables.Enabled : THVEnables.Disabled; }
        }

        public bool Enabled
        {
            get { return on; }
        }

        /// <summary>The interlock as last read: true while the hood is closed.</summary>
        public bool Interlock
        {
            get { return interlock; }
        }

        /// <summary>Volts.</summary>
        public double LastVSet
        {
            get { return vSet; }
        }

        /// <summary>Volts.</summary>
        public double LastVRead
        {
            get { return vRead; }
        }

        /// <summary>Microamps.</summary>
        public double LastCurrent
        {
            get { return current; }
        }

        public bool SetVoltage(int volts)
        {
            if (volts < 0 || volts > MaxHv || !Send("SetVoltage " + volts)) { return false; }
            lock (sync) { vSet = volts; Update(); }
            return true;
        }

        /// <summary>Switches the output on; refused while the interlock is open.</summary>
        public bool TurnOn()
        {
            if (!ReadInterloc() || !Send("TurnOn")) { return false; }
            lock (sync) { on = true; Update(); }
            return true;
        }

        public bool TurnOff()
        {
            if (!Send("TurnOff")) { return false; }
            lock (sync) { on = false; Update(); }
            return true;
        }

        public bool ReadVoltage(out double volts)
        {
            bool ok = Send("ReadVoltage");
            lock (sync) { if (ok) { Update(); } volts = vRead; }
            return ok;
        }

        public bool ReadCurrent(out double microAmps)
        {
            bool ok = Send("ReadCurrent");
            lock (sync) { if (ok) { Update(); } microAmps = current; }
            return ok;
        }

        public bool ReadInterloc()
        {
            interlock = Send("ReadInterlock");
            return interlock;
        }

        private void Update()
        {
            vRead = on ? vSet : 0;
            current = vRead / LoadMOhm;
        }
    }

    public class clsHV_FTDI : clsHVBase
    {
        private readonly clsFTDI board;

        public clsHV_FTDI(clsFTDI board)
        {
            this.board = board;
        }

        protected override bool Send(string cmd)
        {
            return board != null && board.Send(cmd);
        }
    }
}
