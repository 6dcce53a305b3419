// Stand-in for ClassLib_HW.clsPressureBase and clsPressure2_FTDI (outside library): the pressure
// transducer on the reservoir, with its zero offset (Pressure_PSI = Raw_PSI + Pressure_Offset).
// clsPressureBase is the simulated sensor: it reads the pressure of the simulated reservoir
// (SimReservoir below). clsPressure2_FTDI reads through its USB board; no board answers here, so
// its readings fail.
using System.Collections.Generic;

namespace ClassLib_HW
{
    public class clsPressureBase
    {
        private double raw = 0, rawLow = 0;

        /// <summary>Whether a command reaches the sensor; the simulated one always answers.</summary>
        protected virtual bool Send(string cmd)
        {
            return true;
        }

        public double MaxPres_PSI { get; set; }

        public double MinPres_PSI { get; set; }

        /// <summary>Added to the raw reading; the program sets it to minus the raw reading at ambient.</summary>
        public double Pressure_Offset { get; set; }

        public double Raw_PSI
        {
            get { return raw; }
        }

        /// <summary>The last reading, zero-corrected.</summary>
        public double Pressure_PSI
        {
            get { return raw + Pressure_Offset; }
        }

        /// <summary>The last reading of the low-range channel, zero-corrected.</summary>
        public double PresLow_PSI
        {
            get { return rawLow + Pressure_Offset; }
        }

        public bool ReadPressure(out double psi)
        {
            bool ok = Send("ReadPressure");
            if (ok) { raw = SimReservoir.Psi; }
            psi = Pressure_PSI;
            return ok;
        }

        public bool ReadLowPress(ref double psi)
        {
            bool ok = Send("ReadLowPressure");
            if (ok) { rawLow = SimReservoir.Psi; }
            psi = PresLow_PSI;
            return ok;
        }

        public void Cleanup()
        {
        }
    }

    public class clsPressure2_FTDI : clsPressureBase
    {
        private readonly clsFTDI board;

        public clsPressure2_FTDI(clsFTDI board)
        {
            this.board = board;
        }

        protected override bool Send(string cmd)
        {
            return board != null && board.Send(cmd);
        }
    }

    /// <summary>
    /// The sealed buffer reservoir of the simulated instrument, so that the program's pressure
    /// loops (capillary fill, pull-down, vacuum injection) see the pressure they drive: fluid the
    /// syringe pushes into its reservoir port raises the pressure by PsiPerUL per uL, fluid it
    /// pulls lowers it, and while any vent valve is open the reservoir stays at ambient (0 PSI).
    /// </summary>
    internal static class SimReservoir
    {
        private const double PsiPerUL = 0.2;
        private static readonly object sync = new object();
        private static readonly List<clsValveBase> valves = new List<clsValveBase>();
        private static double volume = 0;

        /// <summary>The pump whose reservoir port feeds the reservoir: the last one created.</summary>
        internal static clsKloehnBase Pump;

        internal static void AddValve(clsValveBase valve)
        {
            lock (sync) { valves.Add(valve); }
        }

        /// <summary>Fluid moved into the reservoir, in uL (negative when pulled out).</summary>
        internal static void Move(double uL)
        {
            lock (sync) { if (!Vented()) { volume += uL; } }
        }

        internal static double Psi
        {
            get
            {
                clsKloehnBase pump = Pump;
                if (pump != null) { pump.Update(); }
                lock (sync)
                {
                    if (Vented()) { volume = 0; }
                    return volume * PsiPerUL;
                }
            }
        }

        private static bool Vented()
        {
            return valves.Exists(v => v.ValveStat == TValveStat.Open);
        }
    }
}
