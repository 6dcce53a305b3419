/*
 * Holds one past run for display: the raw data file and its error log as FileInfo objects, the run
 * status, the matched log lines and four error flags. The constructor stores these and then picks
 * an image per flag: a fail image for critical and input errors, a warning image for generation
 * and individual errors, and a check image otherwise. The name, path and date properties read from
 * the stored FileInfo objects each time they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using ClassLib_AutoDataProcessing.Properties;

namespace ClassLib_AutoDataProcessing
{
    public class clsResultHolder
    {
        private FileInfo m_rawFileInfo;

        private bool m_criticalError;
        private bool m_inputError;
        private bool m_generationError;
        private bool m_individualError;

        /// <summary>
        /// ErrorLogFullPath
        /// </summary>
        private FileInfo m_errorLogFileInfo;
        /// <summary>
        /// Reads through the stored log FileInfo, so a null errorLogInfo makes this getter throw.
        /// </summary>
        public string ErrorLogFullPath
        {
            get { return m_errorLogFileInfo.FullName; }
        }

        /// <summary>
        /// RawFileName
        /// </summary>
        public string RawFileName
        {
            get { return m_rawFileInfo.Name; }
        }

        /// <summary>
        /// RawFileDirectory
        /// </summary>
        public string RawFileDirectory
        {
            get { return m_rawFileInfo.DirectoryName; }
        }

        /// <summary>
        /// RawFileFullPath
        /// </summary>
        public string RawFileFullPath
        {
            get { return m_rawFileInfo.FullName; }
        }

        /// <summary>
        /// RawFileCreationDate
        /// </summary>
        public DateTime RawFileCreationDate
        {
            // Comes from the same FileInfo object the log reader compared when it selected this
            // record.
            get { return m_rawFileInfo.CreationTime; }
        }


        //-----------------------------------------
        // Public Properties

        /// <summary>
        /// ErrorStatus
        /// </summary>
        public RunStatus ErrorStatus { get; private set; }

        /// <summary>
        /// ErrorMessages
        /// </summary>
        public List<string> ErrorMessages { get; private set; }

        /// <summary>
        /// CriticalErrorImage
        /// </summary>
        public Bitmap CriticalErrorImage { get; private set; }

        /// <summary>
        /// InputErrorImage
        /// </summary>
        public Bitmap InputErrorImage { get; private set; }

        /// <summary>
        /// GenerationErrorImage
        /// </summary>
        public Bitmap GenerationErrorImage { get; private set; }

        /// <summary>
        /// IndividualErrorImage
        /// </summary>
        public Bitmap IndividualErrorImage { get; private set; }

        /// <summary>
        /// AllErrorMessagesInOneString
        /// </summary>
        public string AllErrorMessagesInOneString
        {
            get
            {
                // Joins the messages with Environment.NewLine, so two lines become one string with
                // a line break between them; no messages gives an empty string.
                if (ErrorMessages.Count > 0)
                {
                    return (String.Join(Environment.NewLine, ErrorMessages.ToArray()));
                }
                else
                {
                    return "";
                }
            }
        }

        //=================================================================================
        // clsResultHolder (constructor)
        //---------------------------------------------------------------------------------
        /// <summary>
        /// clsResultHolder (constructor)
        /// </summary>
        /// <param name="rawInfo"></param>
        /// <param name="status"></param>
        /// <param name="errorLogInfo"></param>
        /// <param name="errors"></param>
        public clsResultHolder(FileInfo rawInfo, RunStatus status, FileInfo errorLogInfo, List<string> errors, bool incomingCritError, bool incomingInputError, bool incomingGenerationError, bool incomingIndividualError)
        {
            // An empty list is allowed but null is rejected, so ErrorMessages and
            // AllErrorMessagesInOneString can count on a list.
            if (null == errors)
            {
                throw new ArgumentException("Error list can be empty, but cannot be NULL!");
            }

            m_rawFileInfo = rawInfo;
            ErrorStatus = status;
            m_errorLogFileInfo = errorLogInfo;
            // Keeps the caller's list object rather than a copy.
            ErrorMessages = errors;

            m_criticalError = incomingCritError;
            m_inputError = incomingInputError;
            m_generationError = incomingGenerationError;
            m_individualError = incomingIndividualError;

            // Must run after the fields above are set, because the generation and individual
            // images are chosen from m_generationError and m_individualError, not from the
            // arguments.
            InitializeImageProperties(incomingCritError, incomingInputError, incomingGenerationError, incomingIndividualError);
        }

        /// <summary>
        /// This function is split out from the constructor to allow for easier future changes 
        /// to the error gif logic.
        /// </summary>
        /// <param name="incomingCritError"></param>
        /// <param name="incomingInputError"></param>
        /// <param name="incomingGenerationError"></param>
        /// <param name="incomingIndividualError"></param>
        private void InitializeImageProperties(bool incomingCritError, bool incomingInputError, bool incomingGenerationError, bool incomingIndividualError)
        {
            // Critical and input errors use the fail image; the other two flags use the warning
            // image.
            if (incomingCritError)
            {
                CriticalErrorImage = Resources.failLarge;
            }
            else
            {
                CriticalErrorImage = Resources.checkLarge;
            }

            if (incomingInputError)
            {
                InputErrorImage = Resources.failLarge;
            }
            else
            {
                InputErrorImage = Resources.checkLarge;
            }

            if (m_generationError)
            {
                GenerationErrorImage = Resources.warningLarge;
            }
            else
            {
                GenerationErrorImage = Resources.checkLarge;
            }

            if (m_individualError)
            {
                IndividualErrorImage = Resources.warningLarge;
            }
            else
            {
                IndividualErrorImage = Resources.checkLarge;
            }
        }
    }
}
