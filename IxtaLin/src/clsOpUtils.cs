/// <summary>
/// various utilities related to operator maintenance
/// </summary>
namespace IxtaLin
{
    static class clsOpUtils
    {
        /// <summary>
        /// help along zeroing the pressure transducer
        /// </summary>
        public static void ZeroPressure()
        {
	        // Without a pressure sensor this does nothing.
	        if (AppInfo.PressureConnected)
	        {
		        double pressure;
		        double sum = 0;

		        // open waste valve to relieve any pressure we may have in the system
		        AppInfo.ValveWaste.ValveOpen();
		        // Waits a second after each valve opens so the system can settle to ambient before
		        // readings are taken.
		        System.Threading.Thread.Sleep(1000);
		        AppInfo.ValveResVent.ValveOpen();
		        System.Threading.Thread.Sleep(1000);

		        // take a few readings, average them, then zero transducer
		        for (int i = 0; i < 5; i++)
		        {
			        AppInfo.PressTrans.ReadPressure(out pressure);
			        System.Threading.Thread.Sleep(100);
			        sum += AppInfo.PressTrans.Raw_PSI;
		        }
		        // The offset is the negative mean. For example, raw values averaging 0.25 PSI give
		        // an offset of -0.25, so ambient then reads about zero.
		        AppInfo.PressTrans.Pressure_Offset = - (sum / 5);	// do the transducer autozero
		        // Only the vent valve is closed here.
		        AppInfo.ValveResVent.ValveClose();
	        }
        }

        /// <summary>
        /// zero offset values for pressure transducers
        /// </summary>
        public static void ZeroOffsets()
        {
	        double press = 0, dummy = 0;
	        double sum = 0;

	        // Unlike ZeroPressure, no valves are opened, so this assumes the system is already at
	        // ambient. It averages four raw readings instead of five.
	        if (AppInfo.PressureConnected == true)
	        {
		        // take a few readings, average them, then zero transducer
		        for (int i = 0; i < 4; i++)
		        {
			        AppInfo.PressTrans.ReadPressure(out press); 
			        System.Threading.Thread.Sleep(80);
                    sum += AppInfo.PressTrans.Raw_PSI;
			        AppInfo.PressTrans.ReadLowPress(ref dummy);		// get the low pressure reading we may not need here
			        System.Threading.Thread.Sleep(80);
		        }
                AppInfo.PressTrans.Pressure_Offset = - (sum / 4);       // do the transducer autozero
	        }
        }
    }
}
