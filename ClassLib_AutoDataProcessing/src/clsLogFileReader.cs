/*
 * Builds the list of past report runs shown to the user from the .log files in the Error Log
 * folder beside the report application. Each log is opened to find the raw data file it names, and
 * is kept only if that file exists and its creation time falls on the requested side of a given
 * time. The log is then read again to classify its lines by the BatchErrorExpert markers, and the
 * results become clsResultHolder records. The two Fetch methods page backward or forward from a
 * time, and SlideRecordsIfNecessary merges each page into RecordsToDisplay, the shared window both
 * of them update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ClassLib_Utilities;
using System.IO;

namespace ClassLib_AutoDataProcessing
{
    public class clsLogFileReader
    {
        /// <summary>
        /// Window size used by the constructor and reported by GetDefaultNumberOfRecords;
        /// SetDefaultNumberOfRecords accepts only positive values and does not reload the window.
        /// </summary>
        private int NUMBER_FILES_TO_DISPLAY = 50;
        /// <summary>
        /// Marker in a log line; the text after it is taken as the raw file path.
        /// </summary>
        private static readonly string FILE_LOCATION_SEARCH_STRING = "File Path = ";

        /// <summary>
        /// Newest-first window of records shown to the user; SlideRecordsIfNecessary either
        /// replaces it or edits it in place.
        /// </summary>
        public List<clsResultHolder> RecordsToDisplay;

        public string ErrorLogLocation { get; set; }


        //============================================================================
        /// <summary>
        /// clsLogFileReader
        /// 
        /// Constructor.  Populates the record holders so they won't be null when called.
        /// </summary>
        //-------------------------------------------------------------------------------
        public clsLogFileReader()
        {
            // Taken from ReportApp at construction, so with the default setting the folder is
            // C:\PROSize 2.0\Error Log\; a later ReportApp change does not move it.
            ErrorLogLocation = Path.GetDirectoryName(clsConfigReport.Instance.ReportApp) + @"\Error Log\";
            // Using the current time loads the newest records whose raw files were created before
            // now.
            RecordsToDisplay = Fetch_n_PreviousErrorLogs(ErrorLogLocation,  DateTime.Now, NUMBER_FILES_TO_DISPLAY);
        }

        //=================================================================================
        /// <summary>
        /// Fetch_n_NewerErrorLogs
        /// </summary>
        /// <param name="logLocation"></param>
        /// <param name="creationTime"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        //---------------------------------------------------------------------------------
        public List<clsResultHolder> Fetch_n_NewerErrorLogs(string logLocation, DateTime creationTime, int n)
        {
            // Pages toward newer runs. Logs are sorted oldest first, the first n whose raw file
            // was created strictly after creationTime are taken, and the list is reversed into the
            // window's newest-first order. When the folder is missing it returns null and leaves
            // RecordsToDisplay alone.
            DirectoryInfo info = new DirectoryInfo(ErrorLogLocation);
            List<clsResultHolder> processedRecords = null;
            
            if (info.Exists)
            {
                FileInfo[] tempFiles = info.GetFiles("*.log", SearchOption.TopDirectoryOnly);

                List<FileInfo> logFiles = SortFilesOnLogCreationDate(tempFiles, true);
                List<clsResultHolder> foundRecords = LocateRequestedFiles(creationTime, n, logFiles, true);

                processedRecords = new List<clsResultHolder>();
                // Reversal example: found [A, B, C], oldest to newest, becomes [C, B, A].
                for (int i = foundRecords.Count - 1; i >= 0; i--)
                {
                    processedRecords.Add(foundRecords[i]);
                }

                // slideForward true puts a short page at the front of the window.
                processedRecords = SlideRecordsIfNecessary(processedRecords, n, true);
            }

            return processedRecords;
        }

        //=================================================================================
        /// <summary>
        /// Fetch_n_PreviousLogFiles
        /// </summary>
        /// <param name="n">
        /// Number of files to fetch if possible.  May return less than 'n' because there
        /// aren't enough files.
        /// </param>
        /// <returns>last n errors in log file </returns>
        //---------------------------------------------------------------------------------
        public List<clsResultHolder> Fetch_n_PreviousErrorLogs(string logLocation, DateTime creationTime, int n)
        {
            // Pages toward older runs: logs are sorted newest first, and the first n whose raw
            // file was created strictly before creationTime are taken. A missing folder is created
            // and an empty list returned without touching RecordsToDisplay.
            DirectoryInfo info = new DirectoryInfo(logLocation);
            List<clsResultHolder> processedRecords = null;

            if (info.Exists)
            {
                FileInfo[] tempFiles = info.GetFiles("*.log", SearchOption.TopDirectoryOnly);

                List<FileInfo> logFiles = SortFilesOnLogCreationDate(tempFiles, false);
                processedRecords = LocateRequestedFiles(creationTime, n, logFiles, false);

                processedRecords = SlideRecordsIfNecessary(processedRecords, n, false);
            }
            else
            {
                Directory.CreateDirectory(logLocation);
                processedRecords = new List<clsResultHolder>();
            }
            
            return processedRecords;
        }

        //=================================================================================
        /// <summary>
        /// LocateRequestedFiles 
        /// 
        /// Iterate through the sorted log files and grab the n oldest (or newest) records
        /// from the time requested.
        /// </summary>
        /// <param name="requestedCreationTime"></param>
        /// <param name="n"></param>
        /// <param name="logFiles"></param>
        /// <param name="locatingNewerFiles"></param>
        /// <returns>list of clsResultHolders </returns>
        //---------------------------------------------------------------------------------
        private List<clsResultHolder> LocateRequestedFiles(DateTime requestedCreationTime, int n, List<FileInfo> logFiles, bool locatingNewerFiles)
        {
            // Stops once n records are collected or the logs run out, so an n of 0 or less returns
            // an empty list. Logs are ordered by their own creation time but filtered by the raw
            // file's. Both comparisons are strict, so a raw file created exactly at the requested
            // time is left out in either direction.
            int resultCounter = 0;
            int i = 0;

            List<clsResultHolder> desiredRecords = new List<clsResultHolder>();

            for (; i < logFiles.Count && resultCounter < n; i++)
            {
                // A null result means the log names no existing raw file; the log is skipped and
                // does not count toward n.
                FileInfo rawAssociatedWithLog = GetRawNameAndLocation(logFiles[i].FullName);

                if (null != rawAssociatedWithLog)
                {
                    if ((locatingNewerFiles == true && rawAssociatedWithLog.CreationTime > requestedCreationTime)
                        || (locatingNewerFiles == false && rawAssociatedWithLog.CreationTime < requestedCreationTime))
                    {
                        if (DEBUG_ON)
                        {
                            MessageBox.Show("File name: " + rawAssociatedWithLog.Name + " Directory: " + rawAssociatedWithLog.DirectoryName + " FullPath: " + rawAssociatedWithLog.FullName);
                        }

                        List<string> errors = null;

                        bool inputError = false;
                        bool generationError = false;
                        bool individualError = false;
                        bool criticalError = false;

                        // The log file is opened a second time here to classify its lines.
                        RunStatus status = DetermineLogErrorStatus(logFiles[i].FullName, out errors,
                                                                            out criticalError,
                                                                            out inputError,
                                                                            out generationError,
                                                                            out individualError);
                        clsResultHolder rh = new clsResultHolder(rawAssociatedWithLog, status, logFiles[i],
                                                                            errors, 
                                                                            inputError,
                                                                            generationError,
                                                                            individualError, 
                                                                            criticalError);
                        
                        desiredRecords.Add(rh);
                        resultCounter++;
                    }
                } 
            }

            return desiredRecords;
        }

        //=================================================================================
        /// <summary>
        /// SortFilesOnLogCreationDate
        /// 
        /// Sort the incoming collection of FileInfo on creation time.  Note that the 
        /// files that are .log files in directory are NOT the files that we use for results
        /// displayed to user.  They serve as a place to look for the records.  Sorting
        /// these logfiles on their creationDate allows us to pick num-records
        /// number of .raw files (that we use for results).
        /// </summary>
        /// <param name="tempFiles">incoming directory contents</param>
        /// <param name="ascendingOrder"></param>
        /// <returns></returns>
        //---------------------------------------------------------------------------------
        private List<FileInfo> SortFilesOnLogCreationDate(FileInfo[] tempFiles, bool ascendingOrder)
        {
            List<FileInfo> logFiles = new List<FileInfo>();

            for (int i = 0; i < tempFiles.Length; i++)
            {
                logFiles.Add(tempFiles[i]);
            }

            if (ascendingOrder)
            {
                // Ascending order, oldest log first, used when paging forward.
                logFiles.Sort(delegate(FileInfo first, FileInfo second)
                {
                    return (first.CreationTime.CompareTo(second.CreationTime));
                });
            }
            else
            {
                // Arguments are swapped for newest first, used when paging backward and at
                // start-up.
                logFiles.Sort(delegate(FileInfo first, FileInfo second)
                {
                    return (second.CreationTime.CompareTo(first.CreationTime));
                });
            }

            return logFiles;
        }


        //=================================================================================
        /// <summary>
        /// SlideRecordsIfNecessary
        /// 
        /// It was determined that when there is a lot of older data and recent data, the
        /// recent data would slide away, but that isn't desirable.  This function puts
        /// the recent data always in the area that we had before.
        /// </summary>
        /// <param name="incomingList"></param>
        /// <param name="requestedNumberRecords"></param>
        /// <param name="slideForward">indicates if AutoReport is moving away from most recent records.</param>
        /// <returns></returns>
        //---------------------------------------------------------------------------------
        private List<clsResultHolder> SlideRecordsIfNecessary(List<clsResultHolder> incomingList, int requestedNumberRecords, bool slideForward)
        {
            // A null page is logged and the current window returned unchanged.
            if (null == incomingList)
            {
                clsLog.ErrorLog("Error Log File Reader", "SlideRecordsifNecessary(): incomingList cannot be null");
                return RecordsToDisplay;
            }

            // A page shorter than requested, including an empty one, is merged so the window keeps
            // its size, while a full page replaces the window. For example, with a window of 50
            // and a forward page of 10, the 10 oldest entries are removed from the end and the 10
            // new ones inserted at the front in order, leaving 50.
            if (requestedNumberRecords > incomingList.Count)
            {
                if (null == RecordsToDisplay)
                {
                    RecordsToDisplay = new List<clsResultHolder>();
                }

                if (slideForward)
                {
                    // Removes at most as many entries as the page holds and stops early if the
                    // window empties.
                    for (int i = 0; i < incomingList.Count && RecordsToDisplay.Count > 0; i++)
                    {
                        RecordsToDisplay.RemoveAt(RecordsToDisplay.Count - 1);
                    }
                    for (int i = 0; i < incomingList.Count; i++)
                    {
                        RecordsToDisplay.Insert(i, incomingList[i]);
                    }
                }
                else
                {
                    // Backward page: the newest entries are dropped from the front and the older
                    // page appended at the end.
                    for (int i = 0; i < incomingList.Count && RecordsToDisplay.Count > 0; i++)
                    {
                        RecordsToDisplay.RemoveAt(0);
                    }
                    foreach (clsResultHolder rh in incomingList)
                    {
                        RecordsToDisplay.Add(rh);
                    }
                }
            }
            else
            {
                // The page list itself becomes the window, so later in-place merges change that
                // same list.
                RecordsToDisplay = incomingList;
            }
            return RecordsToDisplay;

        }

        //=================================================================================
        /// <summary>
        /// GetDefaultNumberOfRecords 
        /// </summary>
        /// <returns>the number of records to display by default</returns>
        //---------------------------------------------------------------------------------
        public int GetDefaultNumberOfRecords()
        {
            return this.NUMBER_FILES_TO_DISPLAY;
        }

        //=================================================================================
        /// <summary>
        /// SetDefaultNumberOfRecords 
        /// </summary>
        /// <returns>true if successfully set</returns>
        //---------------------------------------------------------------------------------
        public bool SetDefaultNumberOfRecords(int recordsToDisplay)
        {
            // Zero and negative counts are refused and logged.
            if (0 < recordsToDisplay)
            {
                this.NUMBER_FILES_TO_DISPLAY = recordsToDisplay;
                return true;
            }
            else
            {
                clsLog.ErrorLog("Setting Error Log Reader Properties", "Tried to set the number of records to display to " + recordsToDisplay + ".");
                return false;
            }
        }

        //=================================================================================
        /// <summary>
        /// DetermineLogErrorStatus
        /// 
        /// This function is hard coded to work with text that is currently
        /// in the log file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>the error or warning that should be communicated for a given log file</returns>
        //--------------------------------------------------------------------------------
        public RunStatus DetermineLogErrorStatus(string fileName, out List<string> errorMessages,
                                                                    out bool criticalError,
                                                                    out bool inputError,
                                                                    out bool generationError,
                                                                    out bool individualError)
        {
            // Reads the log line by line. For each line, the first key of
            // BatchErrorExpert.ErrorLevel it contains, in the dictionary's enumeration order,
            // decides that line, and no other key is tested on it. The status takes the level of
            // each matched line until one is FAIL, after which it stays FAIL. Example: lines Input
            // Error: x and [Indiv 3] y give FAIL, set inputError and individualError, and keep
            // both trimmed lines as messages.
            RunStatus status = RunStatus.OK;
            errorMessages = new List<string>();
            String tempString = "";


            criticalError = false;
            inputError = false;
            generationError = false;
            individualError = false;

            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Open);
                StreamReader sr = new StreamReader(fs);

                tempString = sr.ReadLine();

                while (null != tempString)
                {
                    foreach (string key in BatchErrorExpert.ErrorLevel.Keys)
                    {
                        if (tempString.Contains(key))
                        {
                            if (RunStatus.FAIL != status)
                            {
                                status = BatchErrorExpert.ErrorLevel[key];
                            }

                            switch (key)
                            {
                                // A critical error sets every category, so all four images show a
                                // problem.
                                case "Critical Error":
                                    criticalError = true;
                                    inputError = true;
                                    generationError = true;
                                    individualError = true;
                                    break;

                                case "Input Error":
                                    inputError = true;
                                    break;

                                case "Generation Error":
                                    generationError = true;
                                    break;

                                case "Individual Error":
                                case "[Indiv":
                                    individualError = true;
                                    break;

                                default:
                                    break;
                            }

                            // Only matched lines are kept as messages; unmatched lines are
                            // ignored.
                            errorMessages.Add(tempString.Trim());
                            break;
                        }
                    }


                    tempString = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
            }
            catch (IOException e)
            {
                // Only I/O errors are caught; the status and messages gathered up to the failure
                // are still returned.
                clsLog.ErrorLog("Read ProSize Error Log", "Exception reading ProSize Error Log File: " + e.Message);
                if (DEBUG_ON)
                {
                    MessageBox.Show("Exception reading Error Log file: " + e.Message);
                }
            }

            return status;
        }

        private static bool DEBUG_ON = false;

        //=============================================================================
        /// <summary>
        /// GetRawNameAndLocation
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------------------
        public FileInfo GetRawNameAndLocation(string fileName)
        {
            // Returns the first path after the marker that names an existing file, or null when
            // none does or the log cannot be read; the caller then skips that log.
            FileInfo rawFileInfo = null;
            String tempString = "";

            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Open);
                StreamReader sr = new StreamReader(fs);

                tempString = sr.ReadLine();
                while (null != tempString)
                {
                    if (tempString.Trim().Contains(FILE_LOCATION_SEARCH_STRING))
                    {
                        // The path is cut at the marker's length from the start of the untrimmed
                        // line, so the marker is expected at the line's start. For example, File
                        // Path = "C:\data\run1.raw" yields C:\data\run1.raw once the quotes are
                        // removed.
                        string file = tempString.Substring(FILE_LOCATION_SEARCH_STRING.Length);
                        file = file.Replace("\"","");

                        // A listed path that no longer exists is passed over, and the scan
                        // continues with later lines.
                        if (File.Exists(file))
                        {
                            rawFileInfo = new FileInfo(file);
                            break;
                        }
                    }
                    tempString = sr.ReadLine();
                }
                sr.Close();
                sr.Dispose();
            }
            catch (IOException e)
            {
                clsLog.ErrorLog("Read ProSize Error Log", "Exception reading ProSize Error Log File: " + e.Message);
                if (DEBUG_ON)
                {
                    MessageBox.Show("Exception reading KRF file: " + e.Message);
                }
            }

            return rawFileInfo;
        }
    }
}
