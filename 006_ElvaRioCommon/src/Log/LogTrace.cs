/*
 * Each of the four public methods funnels into Write, which stamps the entry with local time and
 * appends it as one line to a named file in the application's base directory; the overloads with
 * class and method names prefix the message as Class.Method: .
 */
using System;
using System.IO;

namespace ElvaRio.Common.Log
{
    /// <summary>
    /// Appends error and information lines to ErrorLog.txt and InfoLog.txt beside the program.
    /// Logging never throws: a line that cannot be written is dropped.
    /// </summary>
    public static class LogTrace
    {
        /// <summary>
        /// Serialises appends from threads of this process only, not from other processes writing
        /// the same file.
        /// </summary>
        private static readonly object _lock = new object();

        public static void WriteErrorLog(string message)
        {
            Write("ErrorLog.txt", message);
        }

        public static void WriteErrorLog(string className, string methodName, string message)
        {
            Write("ErrorLog.txt", string.Format("{0}.{1}: {2}", className, methodName, message));
        }

        public static void WriteInfoLog(string message)
        {
            Write("InfoLog.txt", message);
        }

        public static void WriteInfoLog(string className, string methodName, string message)
        {
            Write("InfoLog.txt", string.Format("{0}.{1}: {2}", className, methodName, message));
        }

        private static void Write(string fileName, string message)
        {
            try
            {
                // In this custom format "/" is the current culture's date separator, so it need
                // not come out as a slash.
                lock (_lock)
                    File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName),
                        string.Format("{0:yyyy/MM/dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
