/*
 * Checks whether each drawing path given after the log folder and project file exists. It records
 * each result through one ReportLog, then prints the paths of both logs it wrote.
 */
using System;

namespace DrawingListExample
{
    // Usage: DrawingListExample <log folder> <project file> <drawing>...
    class Program
    {
        static void Main(string[] args)
        {
            DrawingListUC.ReportLog log = new DrawingListUC.ReportLog(args[0], args[1]);
            for (int i = 2; i < args.Length; i++)
            {
                // Only file existence is checked, and that one result picks both the message and
                // the pass flag given to Log.
                bool bResult = System.IO.File.Exists(args[i]);
                string strLog = bResult ? "Drawing file found." : "Drawing file not found.";
                log.Log(args[i], strLog, args[1], bResult);
            }
            Console.WriteLine("Summary log: " + log.getLogFileName());
            Console.WriteLine("Detail log:  " + log.getDetailLogFileName());
        }
    }
}
