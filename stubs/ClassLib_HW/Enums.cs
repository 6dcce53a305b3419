// Stand-in for the status enums of ClassLib_HW (outside library): the states its devices report
// (TValveStat, TLEDStat, THVEnables, KloehnStatus, TStageStatus, UsbErrors) and the pump valve
// ports of the gel bottles (ClassLib_HW.Device.Pump.eGPos). Where the program names one state two
// ways, both names stand for the same value.
namespace ClassLib_HW
{
    public enum TValveStat { Closed, VLV_Close = Closed, Open, vsOpen = Open }

    public enum TLEDStat { lsOff, lsOn }

    public enum THVEnables { Disabled, Enabled, HV_ENABLED = Enabled }

    /// <summary>Error: the pump did not answer (no board).</summary>
    public enum KloehnStatus { Ready, Busy, BUSY = Busy, Error }

    public enum TStageStatus { Ready, Busy, Fault }

    public enum UsbErrors { USB_OK, USB_DEVICE_NOT_FOUND, USB_DEVICE_NOT_OPENED }
}

namespace ClassLib_HW.Device.Pump
{
    /// <summary>Pump valve ports of the conditioning solution and the two gels.</summary>
    public enum eGPos { GELTRAY_COND = 2, GELTRAY_GEL1 = 3, GELTRAY_GEL2 = 4 }
}
