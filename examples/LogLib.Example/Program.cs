using System;
using LogLib;

namespace LogLib.Example
{
    /// <summary>
    /// Writes an info, a debug, an error and an exception entry to logfile/yyyy-MM-dd.log beside
    /// the program, since debug.txt lies beside it.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            LogUtil.WriteLog("The example has started.");
            LogUtil.WriteLog("Three entries to go.", LogType.DEBUG);
            LogUtil.WriteLog("Something went wrong.", LogType.ERROR);
            try
            {
                throw new InvalidOperationException("An exception to log.");
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
            }
            Console.WriteLine("Logged to " + AppDomain.CurrentDomain.BaseDirectory + "logfile");
        }
    }
}
