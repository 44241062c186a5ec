/*
 * A console logger shared through one static instance. Log fills the format with string.Format and
 * prints the result after the level name and source.
 */
using System;

namespace ZENLALIXNetworkHealthUtility.Helper.Logger
{
    public enum ISBNHULogLevel
    {
        Normal,
        Error
    }

    public class ISBNHULogger
    {
        private static ISBNHULogger logger = new ISBNHULogger();
        public static ISBNHULogger GetLogger()
        {
            return logger;
        }

        public void Log(ISBNHULogLevel level, string source, string format, params object[] args)
        {
            Console.WriteLine("{0} {1}: {2}", level, source, string.Format(format, args));
        }
    }
}
