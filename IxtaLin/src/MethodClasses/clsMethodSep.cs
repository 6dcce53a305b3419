/*
 * Holds the settings of a separation method as public fields, one group per step: gel prime,
 * pre-run, first water dip, marker injection, second water dip, sample injection and separation.
 * Write saves each group to its own INI section through CIniFile and then calls WriteGeneral. Read
 * loads the same sections back, using defaults for missing keys, and then calls ReadGeneral. Both
 * methods set methodFile to the path they are given, catch every exception, log it and return
 * false in that case. The copy constructor gives a second instance with the same step settings.
 */
using System;
using AATI.Utility.Files;
using System.IO;
using System.Globalization;
using ClassLib_Utilities;

namespace IxtaLin.MethodClasses
{
    public class clsMethodSep : clsMethod
    {

        //ini-file Sections
        private const string SecGelPrime = "GelPrime";
        private const string SecPreRun = "Pre-Run";
        private const string SecWaterDip1 = "Water Dip 1";
        private const string SecMarker1 = "Marker 1";
        private const string SecWaterDip2 = "Water Dip 2";
        private const string SecSampleInj= "Sample Injection";
        private const string SecSepInfo = "Separation";

        //=========================================================
        //Key names
        private const string KeyEnabled = "Enabled";

        private const string KeyConditioning = "Conditioning";
        private const string KeyCondPress = "Cond Pressure";
        private const string KeyCondTime = "Cond Time";
        private const string KeyGelPress = "Gel Pressure";
        private const string KeyGelTime = "Gel Time";
        private const string KeyPrimeToBuf = "Prime to Buffer";
        private const string KeyGel = "Gel";
        private const string KeyGelBarcode = "Gel Barcode";

        private const string KeyInjType = "Inj. Type";
        private const string KeyKVolts = "KV";
        private const string KeyVacPress = "Vacuum Pressure";
        private const string KeyTimeSec = "Time seconds";
        private const string KeyTimeMin = "Time minutes";

        private const string KeyTray = "Tray";
        private const string KeyRow = "Row";
        private const string KeyDipCount = "Dip count";

        /// <summary>
        /// Injection type values. Write only ever emits INJ_KV or INJ_VAC. Read treats any text
        /// containing INJ_KV as voltage injection, so INJ_VAC and INJ_DIP both read back as false.
        /// </summary>
        public const string INJ_VAC = "Vacuum";
        public const string INJ_KV = "Voltage";
        public const string INJ_DIP = "Water dip";

        public bool gelPrime;
        public bool conditioning;
        /// <summary>
        /// gelSelect picks which barcode field is saved; Write treats 1 as the first gel and any
        /// other value as the second. Both barcode fields start from C_Config values when the
        /// object is created.
        /// </summary>
        public int gelSelect = 1;
        public string getGel1Barcode = C_Config.gel1Barcode;
        public string getGel2Barcode = C_Config.gel2Barcode;
        public bool primeToBuf;
        public int fillCondTime;
        public int fillGelTime;
        public double fillCondPress;
        public double fillGelPress;

        public bool preRun;
        public double preRunKV;
        public int preRunTimeS;

        /// <summary>
        /// Each dip stores a tray number, a single-character row, a dip count and a time written
        /// under the seconds key.
        /// </summary>
        public bool waterDip1 ;
        public int waterDip1tray = 1;
        public char waterDip1Row = 'A';
        public int waterDip1Count = 1;
        public int waterDip1Time = C_Config.dipDelay;

        public bool marker;
        /// <summary>
        /// markerVoltageInj only decides which injection type text is written; markerKV and
        /// marker1Press are both saved whatever its value, and the same holds for the sample
        /// fields.
        /// </summary>
        public bool markerVoltageInj;
        public double markerKV ;
        public double marker1Press;
        public char markerRow = 'A';
        public int markerTimeS ;

        public bool waterDip2;
        public int waterDip2tray = 1;
        public char waterDip2Row = 'A';
        public int waterDip2Count = 1;
        public int waterDip2Time = C_Config.dipDelay;

        public bool sample;
        public bool sampleVoltageInj;
        public double sampleKV;
        public double samplePress;
        public int sampleTimeS;

        public bool separation;
        public double separationKV;
        /// <summary>
        /// separationTimeS holds seconds in memory but is stored in the file as minutes with two
        /// decimals; see Write and Read.
        /// </summary>
        public int separationTimeS;

        /// <summary>
        /// Tags the method with the SEPARATION type; all step fields keep their initial values.
        /// </summary>
        public clsMethodSep() : base(IxtaLin.MethodClasses.methodTypes.SEPARATION)
        {
        }
        public clsMethodSep(string fname) : base(fname)
        {
        }
        /// <summary>
        /// Copies each field declared in this class and then MethodID; anything held by the base
        /// class is handled by base(cls).
        /// </summary>
        public clsMethodSep(clsMethodSep cls) : base(cls)
        {
            this.gelPrime = cls.gelPrime;
            this.conditioning = cls.conditioning;
            this.gelSelect = cls.gelSelect;
            this.getGel1Barcode = cls.getGel1Barcode;
            this.getGel2Barcode = cls.getGel2Barcode;
            this.primeToBuf = cls.primeToBuf;
            this.fillCondTime = cls.fillCondTime;
            this.fillGelTime = cls.fillGelTime;
            this.fillCondPress = cls.fillCondPress;
            this.fillGelPress = cls.fillGelPress;

            this.preRun = cls.preRun;
            this.preRunKV = cls.preRunKV;
            this.preRunTimeS = cls.preRunTimeS;

            this.waterDip1 = cls.waterDip1;
            this.waterDip1tray = cls.waterDip1tray;
            this.waterDip1Row = cls.waterDip1Row;
            this.waterDip1Count = cls.waterDip1Count;
            this.waterDip1Time = cls.waterDip1Time;

            this.marker = cls.marker;
            this.markerVoltageInj = cls.markerVoltageInj;
            this.markerKV = cls.markerKV;
            this.marker1Press = cls.marker1Press;
            this.markerRow = cls.markerRow;
            this.markerTimeS = cls.markerTimeS;

            this.waterDip2 = cls.waterDip2;
            this.waterDip2tray = cls.waterDip2tray;
            this.waterDip2Row = cls.waterDip2Row;
            this.waterDip2Count = cls.waterDip2Count;
            this.waterDip2Time = cls.waterDip2Time;

            this.sample = cls.sample;
            this.sampleVoltageInj = cls.sampleVoltageInj;
            this.sampleKV = cls.sampleKV;
            this.samplePress = cls.samplePress;
            this.sampleTimeS = cls.sampleTimeS;

            this.separation = cls.separation;
            this.separationKV = cls.separationKV;
            this.separationTimeS = cls.separationTimeS;
            this.MethodID = cls.MethodID;
        }
        
        /// <summary>
        /// Rebuilds the file from scratch, writing the step sections in a fixed order before the
        /// general data. It returns WriteGeneral's result, or false if anything throws.
        /// </summary>
        public override bool Write(string fname)
        {
            bool OK = false;
            string str;
            // kV and the pressures are formatted with en-US so the decimal separator is always
            // '.', whatever the machine culture. Values written with plain ToString() use the
            // current culture.
            CultureInfo cinfo = CultureInfo.CreateSpecificCulture("en-US");
            
            try
            {
                // A bare file name with no folder gives an empty dir. Directory.Exists is then
                // false and CreateDirectory throws, so the catch below logs the error and Write
                // returns false.
                string dir = Path.GetDirectoryName(fname);
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                // Deleting first means the new file holds only the keys written below, not keys
                // left from an earlier file at that path.
                if (File.Exists(fname)) File.Delete(fname);

                methodFile = fname;
                CIniFile IniFile = new CIniFile(fname);

                IniFile.IniWriteValue(SecGelPrime, KeyEnabled, gelPrime.ToString());
                IniFile.IniWriteValue(SecGelPrime, KeyConditioning, conditioning.ToString());
                IniFile.IniWriteValue(SecGelPrime, KeyGel, gelSelect.ToString());
                // Only the selected gel's barcode is saved, under one shared key. For example,
                // with gelSelect 2 only getGel2Barcode is written, and the first gel's barcode is
                // not kept in the file.
                if (gelSelect == 1)
                {
                    IniFile.IniWriteValue(SecGelPrime, KeyGelBarcode, getGel1Barcode);
                }
                else
                {
                    IniFile.IniWriteValue(SecGelPrime, KeyGelBarcode, getGel2Barcode);
                }
                IniFile.IniWriteValue(SecGelPrime, KeyPrimeToBuf, primeToBuf.ToString());
                IniFile.IniWriteValue(SecGelPrime, KeyCondPress, fillCondPress.ToString(cinfo));
                IniFile.IniWriteValue(SecGelPrime, KeyCondTime, fillCondTime.ToString());
                IniFile.IniWriteValue(SecGelPrime, KeyGelPress, fillGelPress.ToString(cinfo));
                IniFile.IniWriteValue(SecGelPrime, KeyGelTime, fillGelTime.ToString());

                IniFile.IniWriteValue(SecPreRun, KeyEnabled, preRun.ToString());
                // "##0.00" gives at least one integer digit and exactly two decimals, e.g. 12.5
                // becomes "12.50" and 0.5 becomes "0.50".
                IniFile.IniWriteValue(SecPreRun, KeyKVolts, preRunKV.ToString("##0.00", cinfo));
                IniFile.IniWriteValue(SecPreRun, KeyTimeSec, preRunTimeS.ToString());

                IniFile.IniWriteValue(SecWaterDip1, KeyEnabled, waterDip1.ToString());
                IniFile.IniWriteValue(SecWaterDip1, KeyTray, waterDip1tray.ToString());
                IniFile.IniWriteValue(SecWaterDip1, KeyRow, waterDip1Row.ToString());
                IniFile.IniWriteValue(SecWaterDip1, KeyDipCount, waterDip1Count.ToString());
                IniFile.IniWriteValue(SecWaterDip1, KeyTimeSec, waterDip1Time.ToString());

                IniFile.IniWriteValue(SecMarker1, KeyEnabled, marker.ToString());
                // One of the two types is always chosen here; INJ_DIP is never written by this
                // method.
                if (markerVoltageInj) str = INJ_KV;
                else str = INJ_VAC;
                IniFile.IniWriteValue(SecMarker1, KeyInjType, str);
                IniFile.IniWriteValue(SecMarker1, KeyRow, markerRow.ToString());
                IniFile.IniWriteValue(SecMarker1, KeyKVolts, markerKV.ToString("##0.00", cinfo));
                // Pressures get one decimal, e.g. -1 becomes "-1.0" and 12.34 becomes "12.3".
                IniFile.IniWriteValue(SecMarker1, KeyVacPress, marker1Press.ToString("##0.0", cinfo));
                IniFile.IniWriteValue(SecMarker1, KeyTimeSec, markerTimeS.ToString());

                IniFile.IniWriteValue(SecWaterDip2, KeyEnabled, waterDip2.ToString());
                IniFile.IniWriteValue(SecWaterDip2, KeyTray, waterDip2tray.ToString());
                IniFile.IniWriteValue(SecWaterDip2, KeyRow, waterDip2Row.ToString());
                IniFile.IniWriteValue(SecWaterDip2, KeyDipCount, waterDip2Count.ToString());
                IniFile.IniWriteValue(SecWaterDip2, KeyTimeSec, waterDip2Time.ToString());

                IniFile.IniWriteValue(SecSampleInj, KeyEnabled, sample.ToString());
                if (sampleVoltageInj) str = INJ_KV;
                else str = INJ_VAC;
                IniFile.IniWriteValue(SecSampleInj, KeyInjType, str);
                IniFile.IniWriteValue(SecSampleInj, KeyKVolts, sampleKV.ToString("##0.00", cinfo));
                IniFile.IniWriteValue(SecSampleInj, KeyVacPress, samplePress.ToString("##0.0", cinfo));
                IniFile.IniWriteValue(SecSampleInj, KeyTimeSec, sampleTimeS.ToString());

                IniFile.IniWriteValue(SecSepInfo, KeyEnabled, separation.ToString());
                IniFile.IniWriteValue(SecSepInfo, KeyKVolts, separationKV.ToString("##0.00", cinfo));
                // Seconds become minutes with two decimals: 90 s gives 1.5, written as "1.50"; 50
                // s gives 0.8333, written as "0.83".
                IniFile.IniWriteValue(SecSepInfo, KeyTimeMin, ((double)separationTimeS/60).ToString("##0.00", cinfo));
                
                // OK only becomes true through WriteGeneral's result, after all the step sections
                // have been written.
                OK = WriteGeneral(IniFile);
            }
            catch (System.Exception Ex)
            {
                clsLog.ErrorLog("Sep. Method", "Error writing: " + Ex.Message);
            }
            return OK;
        }

        /// <summary>
        /// Loads every step section, falling back on fixed or C_Config defaults for absent keys,
        /// then returns ReadGeneral's result. It returns false if the Name check or any read
        /// throws.
        /// </summary>
        public override bool Read(string fname)
        {
            bool OK = false;
            // Set before the try block, so a failed read still records this path.
            methodFile = fname;
            
            try
            {
                // Tasks are emptied before anything is read. If reading fails they stay empty, and
                // any fields read before the failure keep their new values.
                tasks.Clear();

                string str;
                CIniFile IniFile = new CIniFile(fname);

                name = IniFile.IniReadStr(HeadingSummary, KeyName, "");
                // A missing or empty Name aborts before any step field changes. The exception is
                // caught below, logged, and Read returns false.
                if (name.Length < 1) throw new System.Exception("Invalid method file, Name not found in Method Summary");

                // Boolean defaults are true, so a missing Enabled key turns that step on.
                gelPrime = IniFile.IniReadBool(SecGelPrime, KeyEnabled, true);
                conditioning = IniFile.IniReadBool(SecGelPrime, KeyConditioning, true);
                gelSelect = IniFile.IniReadInt(SecGelPrime, KeyGel, 1);
                // Mirrors Write: the stored barcode goes to the selected gel and the other field
                // becomes "Not set", so after a read only one barcode is kept.
                if (gelSelect == 1)
                {
                    getGel1Barcode = IniFile.IniReadStr(SecGelPrime, KeyGelBarcode, "Not set");
                    getGel2Barcode = "Not set";
                }
                else
                {
                    getGel2Barcode = IniFile.IniReadStr(SecGelPrime, KeyGelBarcode, "Not set");
                    getGel1Barcode = "Not set";
                }
                primeToBuf = IniFile.IniReadBool(SecGelPrime, KeyPrimeToBuf, true);
                // When the keys are absent, gel-prime pressures and times fall back on the
                // C_Config fill pressure and time.
                fillCondPress = IniFile.IniReadDouble(SecGelPrime, KeyCondPress, C_Config.fillCapPress);
                fillCondTime = IniFile.IniReadInt(SecGelPrime, KeyCondTime, C_Config.fillCapTime);
                fillGelPress = IniFile.IniReadDouble(SecGelPrime, KeyGelPress, C_Config.fillCapPress);
                fillGelTime = IniFile.IniReadInt(SecGelPrime, KeyGelTime, C_Config.fillCapTime);

                preRun = IniFile.IniReadBool(SecPreRun, KeyEnabled, true);
                preRunKV = IniFile.IniReadDouble(SecPreRun, KeyKVolts, 1.0);
                preRunTimeS = IniFile.IniReadInt(SecPreRun, KeyTimeSec, 20);

                waterDip1 = IniFile.IniReadBool(SecWaterDip1, KeyEnabled, true);
                waterDip1tray = IniFile.IniReadInt(SecWaterDip1, KeyTray, 1);
                str = IniFile.IniReadStr(SecWaterDip1, KeyRow, "A");
                // An empty row string leaves the previous row value in place, whereas the marker
                // row below resets to 'A'.
                if(str.Length > 0) waterDip1Row = str[0];
                waterDip1Count = IniFile.IniReadInt(SecWaterDip1, KeyDipCount, 1);
                waterDip1Time = IniFile.IniReadInt(SecWaterDip1, KeyTimeSec, C_Config.dipDelay);

                marker = IniFile.IniReadBool(SecMarker1, KeyEnabled, true);
                str = IniFile.IniReadStr(SecMarker1, KeyInjType, INJ_KV);
                // Contains is case-sensitive. "Voltage" gives true and "Vacuum" or "Water dip"
                // give false. A missing key defaults to INJ_KV and so gives true.
                markerVoltageInj = str.Contains(INJ_KV); 
                str = IniFile.IniReadStr(SecMarker1, KeyRow, "A");
                if (str.Length > 0) markerRow = str[0]; else markerRow = 'A';
                markerKV = IniFile.IniReadDouble(SecMarker1, KeyKVolts, 1.0);
                // Vacuum pressure defaults to -1.0 when the key is absent; the sample pressure
                // below does the same.
                marker1Press = IniFile.IniReadDouble(SecMarker1, KeyVacPress, -1.0);
                markerTimeS = IniFile.IniReadInt(SecMarker1, KeyTimeSec, 20);

                waterDip2 = IniFile.IniReadBool(SecWaterDip2, KeyEnabled, true);
                waterDip2tray = IniFile.IniReadInt(SecWaterDip2, KeyTray, 1);
                str = IniFile.IniReadStr(SecWaterDip2, KeyRow, "A");
                if (str.Length > 0) waterDip2Row = str[0];
                waterDip2Count = IniFile.IniReadInt(SecWaterDip2, KeyDipCount, 1);
                waterDip2Time = IniFile.IniReadInt(SecWaterDip2, KeyTimeSec, C_Config.dipDelay);

                sample = IniFile.IniReadBool(SecSampleInj, KeyEnabled, true);
                str = IniFile.IniReadStr(SecSampleInj, KeyInjType, INJ_KV);
                sampleVoltageInj = str.Contains(INJ_KV);
                sampleKV = IniFile.IniReadDouble(SecSampleInj, KeyKVolts, 1.0);
                samplePress = IniFile.IniReadDouble(SecSampleInj, KeyVacPress, -1.0);
                sampleTimeS = IniFile.IniReadInt(SecSampleInj, KeyTimeSec, 20);

                separation = IniFile.IniReadBool(SecSepInfo, KeyEnabled, true);
                separationKV = IniFile.IniReadDouble(SecSepInfo, KeyKVolts, 1.0);
                // Minutes go back to seconds, and the int cast truncates: "1.50" gives 90, but
                // "0.83" gives 49.8 and then 49. So a separation of 50 s saved by Write reads back
                // as 49.
                separationTimeS = (int)(IniFile.IniReadDouble(SecSepInfo, KeyTimeMin, 20.0)*60.0);

                // Only ReadGeneral's result decides OK, after every step field has been assigned.
                OK = ReadGeneral(IniFile);
            }
            catch (System.Exception Ex)
            {
                // Any failure, including the Name check above, ends here and Read returns false.
                clsLog.ErrorLog("Sep. Method", "Error reading: " + Ex.Message);
            }
            return OK;
        }
    }
}
