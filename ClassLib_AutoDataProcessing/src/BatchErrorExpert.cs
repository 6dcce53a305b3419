/*
 * Maps marker text found in log lines to the RunStatus each one implies. The static constructor
 * fills the table once, before first use, and readers match its keys by substring.
 */
using System.Collections.Generic;

namespace ClassLib_AutoDataProcessing {
    public static class BatchErrorExpert {
        public static Dictionary<string, RunStatus> ErrorLevel { get; private set; }

        private static string ErrorDescriptionFileLocation = ".\\BatchErrors.csv";
        private static bool DEBUG_ON = false;

        static BatchErrorExpert() {
            ErrorLevel = new Dictionary<string, RunStatus>();

            ErrorLevel.Add("Critical Error", RunStatus.FAIL);
            ErrorLevel.Add("Input Error", RunStatus.FAIL);
            ErrorLevel.Add("Generation Error", RunStatus.ISSUES);
            ErrorLevel.Add("Individual Error", RunStatus.ISSUES);
            // This is a shorter marker: because matching is by substring, any line containing it
            // counts as an individual error.
            ErrorLevel.Add("[Indiv", RunStatus.ISSUES);

            Dictionary<string, string> errorDescriptions = new Dictionary<string, string>();

        }
    }
}
