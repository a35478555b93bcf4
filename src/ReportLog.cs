/*
 * Writes two append-mode text logs per run: a summary file with one "filename,result" line per
 * drawing, and a detail file with a block giving project, machine, user, status and a supplied log
 * text. The path-and-project constructor builds both paths from the project name and the current
 * time, and creates both files. Log then appends to both on each call.
 */
using System;

namespace DrawingListUC
{
    public class ReportLog
    {
        const string logExt = "log";
        private string _logFile;
        private string _logDetailFile;

        /// <summary>
        /// Leaves both paths null. Log writes nothing until setLogFileName supplies the summary
        /// path, and since the detail path has no setter, only summary lines are then written.
        /// </summary>
        public ReportLog()
        {
        }

        /// <summary>
        /// Timestamp parts are unpadded and omit month and year, so day 9 at 5:03:07 gives
        /// Name_9_5_3_7.log. Constructions in the same second reuse the same files and append to
        /// them.
        /// </summary>
        public ReportLog(string pathName, string projectName)
        {
            string strDay;
            string strHour;
            string strMin;
            string strSec;

            strDay = DateTime.Now.Day.ToString();
            strHour = DateTime.Now.Hour.ToString();
            strMin = DateTime.Now.Minute.ToString();
            strSec = DateTime.Now.Second.ToString();
            string strShortFilName = "SPlog";
            // An empty project name keeps the SPlog prefix; otherwise only the file name, without
            // folder or extension, is used.
            if (projectName.Length > 0)
            {
                strShortFilName = System.IO.Path.GetFileNameWithoutExtension(projectName);
            }

            _logFile = pathName + "\\" + strShortFilName + "_" + strDay + "_" + strHour + "_" + strMin + "_" + strSec + "." + logExt;
            // Opening and closing an appending writer creates the file if absent and leaves
            // existing content unchanged.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(_logFile, true);
            writer.Flush();
            writer.Close();

            _logDetailFile = pathName + "\\" + strShortFilName + "_Detail_" + strDay + "_" + strHour + "_" + strMin + "_" + strSec + "." + logExt;
            writer = new System.IO.StreamWriter(_logDetailFile, true);
            writer.WriteLine("");
            writer.WriteLine("");
            writer.Flush();
            writer.Close();
        }

        public string getLogFileName()
        {
            return _logFile;
        }

        public string getDetailLogFileName()
        {
            return _logDetailFile;
        }
        public void setLogFileName(string fileName)
        {
            _logFile = fileName;
        }


        public void Log(string filename, string strAcadLog, string strProject, bool bResult)
        {
            // Any exception while writing, such as a null path or an unwritable folder, is
            // swallowed here, so logging never throws to the caller.
            try
            {
                string resultString;

                if (bResult == true)
                {
                    resultString = "Done";
                }
                else
                {
                    resultString = "Failed";
                }
                System.IO.StreamWriter writer = new System.IO.StreamWriter(_logFile, true);
                writer.WriteLine(filename + "," + resultString);
                writer.Flush();
                writer.Close();                

                writer = new System.IO.StreamWriter(_logDetailFile, true);
                writer.WriteLine("------------------------------------------------------------------------------");
                writer.WriteLine("------------------------------------------------------------------------------");
                writer.WriteLine("Project file: \t" + strProject);
                writer.WriteLine("Drawing file: \t" + filename);
                writer.WriteLine("");
                writer.WriteLine("Processed by Computer: \t" + System.Environment.MachineName);
                writer.WriteLine("");
                writer.WriteLine("User name   : \t" + System.Environment.UserName);
                writer.WriteLine("");
                writer.WriteLine("[ Status summary ]");
                writer.WriteLine(resultString);
                writer.WriteLine("");
                writer.WriteLine("");
                writer.WriteLine(strAcadLog);
                writer.Flush();
                writer.Close();
            }
            catch
            {
            }
        }
    }
}
