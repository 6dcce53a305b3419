/*
 * Holds a three-step conditioning method and saves or loads it as an INI file with one section per
 * step. The per-step arrays are parallel: index i is step i and maps to section SecPump[i]. Write
 * deletes and rebuilds the file, writes every step's keys, then hands the file to the base class's
 * WriteGeneral. Read clears the task list, requires a method name in the summary section, fills
 * each step with defaults for missing keys, then calls ReadGeneral. Both methods catch any
 * exception, log it and return false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

using RALMENEX.Utility;
using RALMENEX.Utility.Files;

using ClassLib_HW.Device.Pump;
using ClassLib_Utilities;

namespace IxtaLin.MethodClasses
{
   public class clsMethodCond : clsMethod
   {
      private const string KeyEnabled = "Enabled";
      private const string KeyTimeSec = "Time seconds";
      private const string KeyPress = "Pressure";
      private const string KeyFlow = "Flow rate";
      private const string KeyGel = "Gel Sel";
      private const string KeyTray = "Tray";
      private const string KeyRow = "Row";

      // 10K-1 just has 3 steps
      private static string[] SecPump = new string[] { "Step1", "Step2", "Step3" };
      /// <summary>
      /// Same order as gelPositions, so index i of each refers to the same gel choice.
      /// </summary>
      private static string[] gelNames = new string[] { "Conditioning", "Gel 1", "Gel 2" };
      private static int[] gelPositions = new int[] { (int)(eGPos.GELTRAY_COND), (int)(eGPos.GELTRAY_GEL1), (int)(eGPos.GELTRAY_GEL2) };

      public static string[] GelNames
      {
         get { return gelNames; }
      }

      public static int[] GelPositions
      {
         get { return gelPositions; }
      }

      /// <summary>
      /// All step arrays have three entries; every loop below takes its count from DoStep.Length,
      /// so no other array may be shorter.
      /// </summary>
      public bool[] DoStep            = new bool[3];
      public int[] gelPressTimeS      = new int[3];
      public double[] gelPress        = new double[3];
      public int[] gelFlowRate        = new int[3];
      public int[] gelSelect          = new int[3];

      // not used by 10K-1   keep this for later
      public int[] pumpToTray         = new int[] { 2,2,2 };
      public char[] pumpToRow         = new char[] { 'A', 'A', 'A' };


      public clsMethodCond() : base(methodTypes.CONDITIONING)
      {
      }

      // load from file
      public clsMethodCond(string fname) : base(fname)
      {
      }

      /// <summary>
      /// Copies element by element, so the new object keeps its own arrays instead of sharing the
      /// source's.
      /// </summary>
      public clsMethodCond(clsMethodCond cls) : base(cls)
      {
         for (int i = 0; i < DoStep.Length; i++)
         {
            DoStep[i]         = cls.DoStep[i];
            gelPressTimeS[i]  = cls.gelPressTimeS[i];
            gelPress[i]       = cls.gelPress[i];
            gelFlowRate[i]    = cls.gelFlowRate[i];
            gelSelect[i]      = cls.gelSelect[i];
            pumpToTray[i]     = cls.pumpToTray[i];
            pumpToRow[i]      = cls.pumpToRow[i];
         }
      }

      public override bool Write(string fname)
      {
         bool status = false;
         // A fixed en-US culture makes the pressure always use '.' as the decimal separator,
         // whatever the machine's culture is.
         CultureInfo enUS = CultureInfo.CreateSpecificCulture("en-US");

         try
         {
            // if missing create folder
            string folderDir = Path.GetDirectoryName(fname);  // may be off since extra layer of folders is collpased
            if (!Directory.Exists(folderDir))
               Directory.CreateDirectory(folderDir);

            // The normal Windows API's for creating, and deleting INI files don't appear to work on Windows 7 but is ok for XP
            if (File.Exists(fname) == true)
               File.Delete(fname);

            // remember the file name.  This is used in for saving...
            this.methodFile = fname;
            // The old file was deleted just above, so the finished file holds only the keys
            // written here and by WriteGeneral.
            CIniFile iniFile = new CIniFile(fname);

            for (int i = 0; i < DoStep.Length; i++)
            {
               iniFile.IniWriteValue(SecPump[i], KeyEnabled, DoStep[i].ToString());
               // "##0.00" always gives two decimals, e.g. 200 becomes "200.00" and 12.5 becomes
               // "12.50".
               iniFile.IniWriteValue(SecPump[i], KeyPress, gelPress[i].ToString("##0.00", enUS));
               iniFile.IniWriteValue(SecPump[i], KeyFlow, gelFlowRate[i].ToString());
               iniFile.IniWriteValue(SecPump[i], KeyTimeSec, gelPressTimeS[i].ToString());
               iniFile.IniWriteValue(SecPump[i], KeyGel, gelSelect[i].ToString());
               iniFile.IniWriteValue(SecPump[i], KeyTray, pumpToTray[i].ToString());
               iniFile.IniWriteValue(SecPump[i], KeyRow, pumpToRow[i].ToString());
            }

            // write the beginning and ending info
            status = WriteGeneral(iniFile);
         }
         catch (Exception err)
         {
            clsLog.ErrorLog("Cond. Method", "Error writing: " + err.Message);
         }

         // True only if WriteGeneral reports success; any exception leaves it false.
         return (status);
      }

      public override bool Read(string fname)
      {
         bool status = false;
         // Set before the try, so the file name is kept even when reading fails.
         this.methodFile = fname;

         try
         {
            // Remove the current scriptlines
            tasks.Clear();

            CIniFile iniFile = new CIniFile(fname);

            // An empty name throws; the catch below logs it and returns false, and the step arrays
            // keep their previous values.
            name = iniFile.IniReadStr(HeadingSummary, KeyName, "");
            if (name.Length < 1)
               throw new Exception("Invalid method file, Name not found in Method Summary");

            for (int i = 0; i < DoStep.Length; i++)
            {
               // Missing keys default to enabled, 200.0 pressure, flow 200, 180 seconds, gel 1,
               // tray 2 and row 'A'.
               DoStep[i]            = iniFile.IniReadBool(SecPump[i], KeyEnabled, true);
               gelPress[i]          = iniFile.IniReadDouble(SecPump[i], KeyPress, 200.0);
               gelFlowRate[i]       = iniFile.IniReadInt(SecPump[i], KeyFlow, 200);
               gelPressTimeS[i]     = iniFile.IniReadInt(SecPump[i], KeyTimeSec, 180);
               gelSelect[i]         = iniFile.IniReadInt(SecPump[i], KeyGel, 1);
               pumpToTray[i]        = iniFile.IniReadInt(SecPump[i], KeyTray, 2);
               string str           = iniFile.IniReadStr(SecPump[i], KeyRow, "A");
               // Only the first character is kept ("BC" gives 'B'); an empty value leaves that
               // step's row unchanged.
               if (str.Length > 0)
                  pumpToRow[i] = str[0];
            }

            // read the beginning and ending info
            status = ReadGeneral(iniFile);
         }
         catch (Exception err)
         {
            clsLog.ErrorLog("Cond. Method", "Error reading: " + err.Message);
         }

         return (status);
      }
   }
}
