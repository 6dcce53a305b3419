// Stand-in for ClassLib_HW.clsKloehnBase and clsKloehn_FTDI (outside library): the syringe pump
// with its six-port valve. clsKloehnBase is the simulated pump: it keeps the plunger position and
// target (uL), the valve port and the flow rate (uL/s); a plunger move runs at the flow rate, so
// the pump reports Busy until the plunger has travelled the distance (the position is worked out
// from the clock whenever it is asked for). Fluid moved through the reservoir port goes into the
// simulated reservoir (SimReservoir). clsKloehn_FTDI drives the pump through the pump board; no
// board answers here, so its commands fail and its status is Error.
using System;

namespace ClassLib_HW
{
    public class clsKloehnBase
    {
        private const int Ports = 6;
        private readonly object sync = new object();
        private double pos = 0, target = 0, rate = 100;
        private int valve = 0;
        private DateTime last = DateTime.Now;

        public clsKloehnBase()
        {
            SimReservoir.Pump = this;
        }

        /// <summary>Whether a command reaches the pump; the simulated one always answers.</summary>
        protected virtual bool Send(string cmd)
        {
            return true;
        }

        /// <summary>Syringe volume, uL: the plunger's full stroke.</summary>
        public int SyringeVol { get; set; } = 2500;

        /// <summary>uL/s.</summary>
        public int MaxFlowRate { get; set; } = 1000;

        /// <summary>The valve port that leads to the reservoir.</summary>
        public int ReservoirPos { get; set; } = 1;

        /// <summary>uL/s.</summary>
        public double FlowRate
        {
            get { return rate; }
        }

        /// <summary>Plunger position, uL drawn into the syringe.</summary>
        public double SyringePos
        {
            get { lock (sync) { Update(); return pos; } }
        }

        public double TargetPos
        {
            get { return target; }
        }

        public int ValvePos
        {
            get { return valve; }
        }

        /// <summary>Homes the plunger to 0 and turns the valve to the given port.</summary>
        public bool InitPump(int port)
        {
            if (port < 0 || port >= Ports || !Send("Init " + port)) { return false; }
            lock (sync) { Update(); pos = target = 0; valve = port; }
            return true;
        }

        public bool SetFlowRate(double uLPerSec)
        {
            if (uLPerSec <= 0 || uLPerSec > MaxFlowRate || !Send("SetFlowRate " + uLPerSec)) { return false; }
            lock (sync) { Update(); rate = uLPerSec; }
            return true;
        }

        /// <summary>Starts a plunger move to the given position; it takes the distance over the flow rate.</summary>
        public bool SetSyringPos(double uL)
        {
            if (uL < 0 || uL > SyringeVol || !Send("SetSyringePos " + uL)) { return false; }
            lock (sync) { Update(); target = uL; }
            return true;
        }

        public bool SetValvePos(int port)
        {
            if (port < 0 || port >= Ports || !Send("SetValvePos " + port)) { return false; }
            lock (sync) { Update(); valve = port; }
            return true;
        }

        /// <summary>Halts the plunger where it is.</summary>
        public bool Stop()
        {
            if (!Send("Stop")) { return false; }
            lock (sync) { Update(); target = pos; }
            return true;
        }

        public KloehnStatus GetStatus()
        {
            if (!Send("GetStatus")) { return KloehnStatus.Error; }
            lock (sync)
            {
                Update();
                return pos != target ? KloehnStatus.Busy : KloehnStatus.Ready;
            }
        }

        /// <summary>Advances the plunger by the time passed since the last update.</summary>
        internal void Update()
        {
            lock (sync)
            {
                DateTime now = DateTime.Now;
                double step = rate * (now - last).TotalSeconds;
                last = now;
                if (pos == target) { return; }
                double next = Math.Abs(target - pos) <= step ? target : pos + Math.Sign(target - pos) * step;
                if (valve == ReservoirPos) { SimReservoir.Move(pos - next); }
                pos = next;
            }
        }
    }

    public class clsKloehn_FTDI : clsKloehnBase
    {
        private readonly clsFTDI board;

        public clsKloehn_FTDI(clsFTDI board)
        {
            this.board = board;
        }

        protected override bool Send(string cmd)
        {
            return board != null && board.Send(cmd);
        }
    }
}
