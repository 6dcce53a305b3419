/*
 * Starts the application and holds the static run settings. Main creates a named mutex to detect
 * another running copy, runs clsStartup.Initialize, and only after it succeeds either shows a
 * localized "already running" message and returns, or runs FormMain. Any exception is logged with
 * its stack trace and shown, and the camera connection is closed on every exit path. RunInfo keeps
 * process-wide run settings and sample records in static fields.
 */
using System;
using System.Windows.Forms;
using RALMENEX.Utility;
using ClassLib_AutoDataProcessing;
using ClassLib_HW.Camera;
using ClassLib_HW.Device.Pump;
using ClassLib_Utilities;
using ClassLib_HW;

namespace IxtaLin
{
   static class Program
   {
      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main()
      {
         // True when this call created the mutex, i.e. no other process holds it.
         bool noMutexDup;
         // do not allow multiple copies of the 10Kapp
         System.Threading.Mutex mutex = new System.Threading.Mutex(true, "AdvanCE_FS10K", out noMutexDup);

         try
         {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // When Initialize returns false, Run is skipped and Main ends through the finally
            // block.
            if (clsStartup.Initialize() == true)
            {
               // The duplicate check comes after Initialize, so a second copy still runs
               // initialization before it quits.
               if (noMutexDup == false)
               {
                  // An empty lookup result falls back to the built-in English text.
                  string str = clsLanguage.GetText("ErrorMsg14");
                  if (str != string.Empty)
                     MessageBox.Show(str);
                  else
                     MessageBox.Show("Another instance is already running.");

                  // Returning from inside try still runs the finally block, which disconnects the
                  // camera.
                  return;
               }

               // Run blocks until the main form closes; the GC.KeepAlive call after it keeps the
               // mutex reachable until then, so it is not collected while the form is open.
               Application.Run(new FormMain());
            }

            // extend the lifetime of mutex
            GC.KeepAlive(mutex);

         }
         catch (Exception err)
         {
            // Logged before the message box, so the details are recorded even if the box is never
            // closed.
            clsLog.ErrorLog("Program", "Msg: " + err.Message + "\nStack Trace: " + err.StackTrace);
            MessageBox.Show("Program\n" + err);
         }
         finally
         {
            // Runs after a normal close, after the early return and after an exception.
            clsCameraConnect.Instance.Disconnect();
         }
      }
   }

	// holds the save information so it can be displayed on main form and reused
	// settings also held here
	public static class RunInfo
	{
      public static string RunPath
      {
         get { return runPath; }
         set { runPath = value; }
      }
      // NewRun prefix
      public static string RunFolderPref
      {
         get { return runFolderPref; }
         set { runFolderPref = value; }
      }
      public static string Datapath
      {
         get { return datapath; }
         set { datapath = value; }
      }
      public static string DataName
      {
         get { return dataName; }
         set { dataName = value; }
      }
		public static bool CreateCalFile
		{
         get { return createCalFile; }
         set { createCalFile = value; }
		}
		  
      // use a cal. file for this run
      public static bool UseCalFile
      {
         get { return useCalFile; }
         set { useCalFile = value; }
      }
	  
      // contains the path directory where the cal file is stored
      // the calfile name with absolute path is this combined with the app name with sizingfile extension
      public static string PathCalFile
      {
         get { return pathCalFile; }
         set { pathCalFile = value; }
      }
      public static string RunNotes
      {
         get { return runNotes; }
         set {runNotes = value; }
      }
      public static int PrerunTimeMin
      {
         get { return prerunTimeMin; }
         set { prerunTimeMin = value; }
      }
      public static double PrerunKV
      {
         get { return prerunKV; }
         set { prerunKV = value; }
      }
      public static int InjTimeSec
      {
         get { return injTimeSec; }
         set { injTimeSec = value; }
      }
      public static double InjKV
      {
         get { return injKV; }
         set { injKV = value; }
      }
      /// <summary>
      /// Read-only: the array itself is never replaced, and its contents change only through
      /// SetSampInfo.
      /// </summary>
      public static SampRec[]  SampInfo
      {
         get { return sampInfo; }
      }

      public static FS10K_StagePositions SelPos
      {
         get { return selPos; }
         set { selPos = value; }
      }

      public static string MarkerDiluent { get; set; }
      public static string LadderLot { get; set; }

      /// <summary>
      /// Resets only the run path, notes, prerun time and prerun voltage; every other setting keeps
      /// its value.
      /// </summary>
      public static void Clear()
		{
         runPath      = string.Empty;
			runNotes     = string.Empty;
			prerunTimeMin = 0;
			prerunKV = 0;
		}

      // copy the vial name and capillary number from the FS10K
      public static void SetSampInfo(SampRec[] sampData)
      {
         // Expects sampData to have at least AppInfo.CapCount entries; a null entry leaves that
         // slot's earlier record in place.
         for (int i = 0; i < AppInfo.CapCount; i++)
         {
            if (sampData[i] != null)
            {
               // A new record holding only Well and sampID, so later changes to the caller's
               // records do not reach sampInfo.
               sampInfo[i] = new SampRec();
               sampInfo[i].Well = sampData[i].Well;
               sampInfo[i].sampID = sampData[i].sampID;
            }
         }
      }

      private static string runPath           = string.Empty;
      private static string runFolderPref     = "Run";
      private static string runNotes          = string.Empty;
		private static string datapath          = string.Empty;
		private static string dataName          = string.Empty;
		private static bool createCalFile       = false;
      private static bool useCalFile          = false;
      private static string pathCalFile       = string.Empty;
      private static int prerunTimeMin        = 0;
		private static double prerunKV          = 0;
		private static int injTimeSec           = 0;
		private static double injKV             = 0;
      /// <summary>
      /// Sized once when the class is first used, from AppInfo.CapCount at that moment.
      /// </summary>
      private static SampRec[] sampInfo       = new SampRec[AppInfo.CapCount];
      private static FS10K_StagePositions selPos = FS10K_StagePositions.Tray4A;
	}
}
