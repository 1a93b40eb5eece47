/**
* 它是每一次只要你调用这个TimeLogger的构造函数的时候， 它会起一個clock，
* 當你call TimeLogger 的Start function的时候，它會開始計算时间，
* 等到你call TimeLogger 的End function的时候，它會停止　結束计时。那最後那個Result就是两次Function User所產生的一個Time Period這個Time Interval。 
*
*/
using System;
using System.Reflection;

using ElvaRio.Common.Log;

namespace ElvaRio.Common
{
    /// <summary>
    /// Measures wall-clock time between Start and End, printing a start message and the elapsed
    /// milliseconds to the console and, when enabled, to the info log. Start overwrites the shared
    /// _start, so End measures from the latest Start, or from construction if Start was never
    /// called.
    /// </summary>
    public class TimeLogger : IDisposable
    {
        /// <summary>
        /// Set at construction so End without a prior Start still returns the time since the object
        /// was created.
        /// </summary>
        private DateTime _start = DateTime.Now;
        private string _logRefrence = string.Empty;

        private bool _enableFileLog = false;
        private string _msg = string.Empty;

        public TimeLogger(string logReference) : this(logReference, false)
        {
        }

        public TimeLogger(string logReference, bool enableFileLog)
        {
            _logRefrence = logReference;
            _enableFileLog = enableFileLog;
        }

        public void Start()
        {
            _start = DateTime.Now;
            _msg = string.Format("Task {0} started at {1}", _logRefrence, _start.ToString("yyyy/MM/dd HH:mm:ss"));
            Console.WriteLine(_msg);
            if (_enableFileLog)
                LogTrace.WriteInfoLog(GetType().Name, MethodBase.GetCurrentMethod().Name, _msg);
        }

        public TimeSpan End()
        {
            // Start at 10:00:00.000 and End at 10:00:01.500 give 1500 ms here.
            TimeSpan ts = DateTime.Now - _start;
            Console.WriteLine("Time required = {0}", ts.TotalMilliseconds);
            // DateTime.Now is read again, so the printed end time can fall slightly after the
            // instant used for ts.
            _msg = string.Format("Task {0} ended at {1}, time required = {2} ms.", _logRefrence, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), ts.TotalMilliseconds);
            Console.WriteLine(_msg);
            if (_enableFileLog)
                LogTrace.WriteInfoLog(GetType().Name, MethodBase.GetCurrentMethod().Name, _msg);
            return ts;
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
