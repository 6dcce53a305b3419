// Stand-in for ClassLib_HW.clsMotorsBase and clsMotor_FTDI (outside library): the stage that moves
// the trays under the capillaries. Positions are the names and commands given to
// SetupStageCommands, paired by index. clsMotorsBase is the simulated stage: a move reports Busy
// for SimTime ms per position step (plus ten steps to lift and settle), or until SimDone ends it;
// then the stage is at the new position and holds the tray of a "Tray<n>..." command (none after
// "Park"). clsMotor_FTDI drives the stage through its board; no board answers here, so its moves
// fail and its status is Fault.
using System;

namespace ClassLib_HW
{
    public class clsMotorsBase
    {
        private readonly object sync = new object();
        private string[] names = new string[0], commands = new string[0];
        private int lastPos = 0, target = 0, holding = 0;
        private bool busy = false;
        private DateTime moveEnd = DateTime.MinValue;

        /// <summary>Whether a command reaches the stage; the simulated one always answers.</summary>
        protected virtual bool Send(string cmd)
        {
            return true;
        }

        /// <summary>Simulated move time, ms per position step.</summary>
        public int SimTime { get; set; }

        public int TimeoutSecs { get; set; }

        public string LastErrorMsg { get; private set; } = "";

        public string[] PosNames
        {
            get { return names; }
        }

        /// <summary>Index of the position the stage is at (the last one reached).</summary>
        public int LastPos
        {
            get { lock (sync) { Poll(); return lastPos; } }
            set { lock (sync) { lastPos = value; } }
        }

        public TStageStatus Status
        {
            get
            {
                if (!Send("GetStatus"))
                {
                    LastErrorMsg = "Stage not connected";
                    return TStageStatus.Fault;
                }
                lock (sync) { Poll(); return busy ? TStageStatus.Busy : TStageStatus.Ready; }
            }
        }

        public void SetupStageCommands(string[] posNames, string[] posCommands)
        {
            lock (sync) { names = posNames; commands = posCommands; }
        }

        /// <summary>Starts a move to the position of that index.</summary>
        public bool SetPosition(int index)
        {
            lock (sync)
            {
                Poll();
                if (index < 0 || index >= commands.Length || string.IsNullOrEmpty(commands[index]))
                {
                    LastErrorMsg = "Invalid position " + index;
                    return false;
                }
                if (!Send(commands[index]))
                {
                    LastErrorMsg = "Stage not connected";
                    return false;
                }
                target = index;
                busy = true;
                moveEnd = DateTime.Now.AddMilliseconds((double)SimTime * (10 + Math.Abs(index - lastPos)));
                return true;
            }
        }

        /// <summary>Ends the simulated move now.</summary>
        public void SimDone()
        {
            lock (sync) { moveEnd = DateTime.Now; Poll(); }
        }

        public int GetHoldingTray()
        {
            lock (sync) { Poll(); return holding; }
        }

        /// <summary>Tells the stage which tray it holds (0: none); returns it, or -1 when refused.</summary>
        public int SetHoldingTray(int tray)
        {
            if (!Send("SetHoldingTray " + tray)) { return -1; }
            lock (sync) { holding = tray; }
            return tray;
        }

        public string TranslateTStageStatus(TStageStatus status)
        {
            return "Stage " + status.ToString();
        }

        private void Poll()
        {
            if (busy && DateTime.Now >= moveEnd)
            {
                busy = false;
                lastPos = target;
                string cmd = target < commands.Length ? commands[target] : "";
                if (cmd.StartsWith("Tray") && cmd.Length > 4 && char.IsDigit(cmd[4])) { holding = cmd[4] - '0'; }
                else if (cmd.StartsWith("Park")) { holding = 0; }
            }
        }
    }

    public class clsMotor_FTDI : clsMotorsBase
    {
        private readonly clsFTDI board;

        public clsMotor_FTDI(clsFTDI board)
        {
            this.board = board;
        }

        protected override bool Send(string cmd)
        {
            return board != null && board.Send(cmd);
        }
    }
}
