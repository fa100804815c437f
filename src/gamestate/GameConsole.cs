using System;

namespace Common.gamestate
{
    public class GameConsole
    {
        static Object consoleLock;
        static bool inited = false;

        /// <summary>
        /// Creates the lock object; WriteLine calls this lazily on first use.
        /// </summary>
        public static void Init()
        {
            consoleLock = new Object();
            inited = true;
        }
        public static void WriteLine(string s, bool writeLog = true)
        {
            if (!inited)
            {
                Init();
            }
            // If the lock is not obtained within one second the console line is dropped, but the
            // text is still queued for the log.
            // Init may replace the lock object meanwhile, so the one entered is the one exited.
            Object currentLock = consoleLock;
            if (System.Threading.Monitor.TryEnter(currentLock, 1000))
            {
                try
                {
                    Console.WriteLine(s);
                }
                finally
                {
                    System.Threading.Monitor.Exit(currentLock);
                }
            }

            if (writeLog)
                GameLog.WriteLog(s);
        }
    }
}
