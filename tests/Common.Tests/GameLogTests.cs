/*
 * Tests GameLog in two phases: Init on a path that is a file, then Init on a fresh folder that
 * already holds twelve old logs. CaptureConsole records what GameLog and GameConsole print during
 * each phase. The asserts fix how Init prunes old log files and which lines reach the file. They
 * also fix the layout of the dump: newest file first, and newest line first within each file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common.gamestate;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// GameLog is one static log, so its tests share a class and run one after another; each ends
    /// with OnExiting, which stops the foreground log thread.
    /// </summary>
    public class GameLogTests
    {
        /// <summary>
        /// The real console is restored and the log stopped in finally, so a throwing action
        /// neither leaves Console.Out redirected nor the log running.
        /// </summary>
        private static string CaptureConsole(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
                GameLog.OnExiting();
            }
            return output.ToString();
        }

        [Fact]
        public void ConsoleLinesGoToTheRollingLogFile()
        {
            // A folder that cannot be created fails the init, which is reported and leaves the
            // log without a folder to dump.
            string file = Path.GetTempFileName();
            Assert.StartsWith("Log init failure: ", CaptureConsole(() => GameLog.Init(file)));
            Assert.Empty(GameLog.GetAllLogsDump());

            string folder = Path.Combine(Path.GetTempPath(), "gamelog_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Twelve old logs (00000 to 00011) plus the file that Init creates make 13. The
            // asserts expect 11 afterwards, with 00000 and 00001 dropped.
            for (int i = 0; i < 12; i++)
            {
                File.WriteAllText(Path.Combine(folder, "log_2000_01_01_" + i.ToString("00000") + ".log"), "old " + i);
            }
            string logFile = null;
            string fileText = null;

            string printed = CaptureConsole(() =>
            {
                GameLog.Init(folder);
                // Single fails the test unless Init created exactly one new .log file besides the
                // old ones.
                logFile = Directory.GetFiles(folder, "*.log").Single(f => !Path.GetFileName(f).StartsWith("log_2000"));
                GameConsole.WriteLine("first line");
                // The false argument still prints the line but keeps it out of the log, as the
                // final DoesNotContain check shows.
                GameConsole.WriteLine("console only", false);
                // Gives the log time to write "first line" before the file is read; "last line"
                // comes after this read and appears only in the dump.
                Thread.Sleep(2500);
                fileText = File.ReadAllText(logFile);
                GameConsole.WriteLine("last line");
            });

            Assert.Equal("first line\nconsole only\nlast line\n", printed.Replace("\r", ""));
            Assert.Contains("] first line", fileText);
            string[] oldLogs = Directory.GetFiles(folder, "log_2000*").Select(Path.GetFileName).OrderBy(name => name).ToArray();
            Assert.Equal(10, oldLogs.Length);
            Assert.Equal("log_2000_01_01_00002.log", oldLogs[0]);
            Assert.Equal(11, Directory.GetFiles(folder, "*.log").Length);
            List<string> dump = GameLog.GetAllLogsDump();
            // The dump opens with the newest file: a blank line and its name between "=" lines,
            // then its lines newest first, so "last line" comes before "first line".
            Assert.Equal(new[] { "", "=", Path.GetFileName(logFile), "=" }, dump.Take(4));
            Assert.EndsWith("] last line", dump[4]);
            Assert.EndsWith("] first line", dump[5]);
            // The next file in the dump is the highest-numbered old log, listed with the same
            // header layout.
            Assert.Equal(new[] { "", "=", "log_2000_01_01_00011.log", "=", "old 11" }, dump.Skip(6).Take(5));
            Assert.DoesNotContain(dump, line => line.Contains("console only"));
        }
    }
}
