/*
 * Keeps one static GameLog whose queue collects timestamped lines and whose background thread
 * appends them to a per-session file about once a second. Init trims old .log files, creates the
 * new file and starts the thread; WriteLog enqueues only after that succeeds and while running.
 * OnExiting clears the running flag and flushes what remains on the calling thread, and
 * GetAllLogsDump reads every log in the folder back, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Common.gamestate
{
    public class GameLog
    {
        private static GameLog gameLog = new GameLog();

        public GameLog()
        {
        }

        private Queue<String> logs = new Queue<String>();

        private bool isInit;
        private string path;
        private string filePath;
        private System.Threading.Thread thread;
        private bool isRunning;
        private int writeFailures = 0;



        public void InitInternal(string path)
        {
            try
            {
                DateTime now = DateTime.Now;
                // Names are log_ plus the date plus seconds since midnight padded to five digits,
                // e.g. 13:05:09 gives 47109, so names from this pattern sort in time order.
                filePath = Path.Combine(path, "log_" + now.ToString("yyyy_MM_dd_") + ((int)now.TimeOfDay.TotalSeconds).ToString("00000") + ".log");

                Directory.CreateDirectory(path);

                this.path = path;

                string[] filePaths = Directory.GetFiles(path, "*.log", SearchOption.TopDirectoryOnly);
                if (filePaths.Length > 10)
                {
                    Array.Sort(filePaths);

                    // With 13 files, a runs 13, 12, 11 and deletes indexes 0 to 2, the lowest
                    // names, leaving ten before the new file is added.
                    for (int a = filePaths.Length; a > 10; a--)
                    {
                        File.Delete(filePaths[filePaths.Length - a]);
                    }
                }

                File.Create(filePath).Dispose();
                isInit = true;

                thread = new System.Threading.Thread(new System.Threading.ThreadStart(LogProc));

                StartLogging();
            }
            catch (Exception e)
            {
                // writeLog false keeps this message out of the log queue.
                GameConsole.WriteLine("Log init failure: " + e.Message, false);
                return;
            }

            // A failed init returns above without setting the flags, so WriteLog drops lines and
            // GetAllLogsDump lists nothing.
            isInit = true;
            isRunning = true;
        }
        public void StartLogging()
        {
            if (isInit)
            {
                if (!isRunning)
                {
                    isRunning = true;
                    thread.Start();
                }
            }
        }

        public void StopLogging()
        {
            isRunning = false;
        }

        public void LogProc()
        {
            while (isRunning)
            {
                if (logs.Count > 0)
                    WriteLogsToFile();

                System.Threading.Thread.Sleep(1000);
            }
        }

        public void WriteLogsToFile()
        {
            StringBuilder str = new StringBuilder();

            // The queue is emptied under the lock but the append runs outside it, so
            // WriteLogInternal callers never wait on file I/O.
            lock (logs)
            {
                while (logs.Count > 0)
                {
                    str.AppendLine(logs.Dequeue());
                }
            }

            try
            {
                File.AppendAllText(filePath, str.ToString());
                writeFailures = 0;
            }
            catch (Exception e)
            {
                GameConsole.WriteLine("Log write failure: " + e.Message, false);
                writeFailures++;
                // Three failures in a row, since any success resets the counter, clear isRunning;
                // LogProc then exits and WriteLog drops new lines.
                if (writeFailures >= 3)
                {
                    GameConsole.WriteLine("Too many log write failures. Stopping logging.", false);
                    isRunning = false;
                }
            }

        }



        public void WriteLogInternal(string log)
        {
            lock (logs)
            {
                logs.Enqueue("[" + DateTime.Now.ToLongTimeString() + "] " + log);
            }
        }

        public static void Init(string path)
        {
            gameLog.InitInternal(path);
        }

        public static void Stop()
        {
            gameLog.StopLogging();
        }

        public static void WriteLog(string log)
        {
            // Lines sent before Init, after a failed Init or after Stop are dropped.
            if (gameLog.isInit && gameLog.isRunning)
                gameLog.WriteLogInternal(log);
        }

        public static List<string> GetAllLogsDump()
        {
            List<string> logs = new List<string>(1000);

            if (gameLog.isInit)
            {
                string[] filePaths = Directory.GetFiles(gameLog.path, "*.log", SearchOption.TopDirectoryOnly);

                // Sorting by name then reversing puts the newest file first, and each file's lines
                // are reversed too, so its last line comes first.
                Array.Sort(filePaths);
                Array.Reverse(filePaths);

                for (int a = 0; a < filePaths.Length; a++)
                {
                    try
                    {
                        logs.Add("");
                        logs.Add("=");
                        logs.Add(Path.GetFileName(filePaths[a]));
                        logs.Add("=");
                        string[] logsFile = File.ReadAllLines(filePaths[a]);
                        Array.Reverse(logsFile);
                        logs.AddRange(logsFile);
                    }
                    catch (Exception ex)
                    {
                        // An unreadable file contributes the exception message after its header
                        // lines.
                        logs.Add(ex.Message);
                        GameConsole.WriteLine(ex.Message, false);
                    }
                }


            }

            return logs;
        }

        public static void OnExiting()
        {
            if (gameLog.isInit && gameLog.isRunning)
            {
                // Clearing isRunning first ends LogProc's loop, then the remaining queue is
                // written on the calling thread.
                Stop();
                gameLog.WriteLogsToFile();
            }
        }


    }
}
