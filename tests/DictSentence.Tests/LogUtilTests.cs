/*
 * Checks LogUtil's switch: entries go to logfile/<date>.log beside the program only while
 * debug.txt exists there.
 */
using System;
using System.IO;
using LogLib;
using Xunit;

namespace DictSentence.Tests
{
    public class LogUtilTests : IDisposable
    {
        string _strSwitch = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "debug.txt");
        string _strDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logfile");

        public LogUtilTests()
        {
            // Clearing in the constructor too, as xUnit makes a new instance for each test and
            // disposes it afterwards, means each test starts without the switch file or a log
            // folder, even after a failed run.
            Dispose();
        }

        public void Dispose()
        {
            File.Delete(_strSwitch);
            if (Directory.Exists(_strDir))
            {
                Directory.Delete(_strDir, true);
            }
        }

        [Fact]
        public void WriteLog_WithTheSwitchFile_AppendsLabelledEntriesToTheDaysLog()
        {
            File.WriteAllText(_strSwitch, "");

            LogUtil.WriteLog("first");
            LogUtil.WriteLog("second", LogType.ERROR);
            LogUtil.WriteLog(new InvalidOperationException("third"));

            string[] aryLine = File.ReadAllLines(Path.Combine(_strDir, DateTime.Today.ToString("yyyy-MM-dd") + ".log"));
            Assert.EndsWith("\t信息:\tfirst", aryLine[0]);
            Assert.EndsWith("\t错误:\tsecond", aryLine[1]);
            // The exception entry may span several lines, so only some line must end with its
            // message.
            Assert.Contains(aryLine, l => l.EndsWith("    third"));
        }

        [Fact]
        public void WriteLog_WithoutTheSwitchFile_CreatesNothing_AndANullExceptionDoesNotThrow()
        {
            LogUtil.WriteLog("first", LogType.WARNING);
            LogUtil.WriteLog(new InvalidOperationException("second"));
            // Without the switch not even the folder is created.
            Assert.False(Directory.Exists(_strDir));

            File.WriteAllText(_strSwitch, "");
            // Passes as long as no exception escapes.
            LogUtil.WriteLog((Exception)null);
        }
    }
}
