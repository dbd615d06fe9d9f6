using System;
using System.Collections.Generic;
using System.Collections;

namespace SYROREL.Utils.Debugging
{
    /// <summary>
    /// Summary description for PerformanceMonitor
    /// </summary>
    public class PerformanceMonitor
    {
        // Enabled and disabled performance monitor globaly.
        // If performance montitor is disabled all invokations of its methods are ignored.
        public bool Enabled = false;

        // If true do not logg anymore
        public bool stopLogging = false;

        public PerformanceMonitor()
        {
        }

        /// <summary>
        /// Open watches keyed by name. The number of entries is also used as the nesting depth for
        /// the dash indent.
        /// </summary>
        SortedList watches = new SortedList();

        private class PerformanceMonitorItem
        {
            public string key;
            public string description;
            public CStopWatch watch;

            public PerformanceMonitorItem(string key, string description, CStopWatch watch)
            {
                this.key = key;
                this.description = description;
                this.watch = watch;
            }
        }

        // Logs the start of the watch, indented by the current nesting depth, and starts a millisecond stopwatch
        public void StartWatch(string key)
        {
            if (!Enabled) return;

            if (stopLogging) 
                return;

            string nestDepthMark = "";
            // The depth is counted before this watch is added. The outermost watch gets no dash,
            // and a watch started inside it gets one.
            for (int x = 0; x < watches.Count; x++)
                nestDepthMark = nestDepthMark + "-";
            Logger.LogInfo("Performance", nestDepthMark + key + " <STARTED>");

            StartWatch(key, key);
        }

        // created and initialize the instance of CStopWatch and start millisecond stopwatch timer
        public void StartWatch(string key, string description)
        {
            if (!Enabled) return;

            if (stopLogging) 
                return;

            // A fresh watch is created on every call, but it is stored only when the key is new.
            CStopWatch watch = new CStopWatch();
            watch.start();

            // Starting a key that is already open restarts its timing from zero. It keeps the
            // description it was first given.
            if (!watches.ContainsKey(key))
            {
                watches.Add(key, new PerformanceMonitorItem(key, description, watch));
            }
            else
            {
                PerformanceMonitorItem item = (PerformanceMonitorItem)watches[key];
                item.watch.reset();
                item.watch.start();
            }
        }

        // Resumes paused stop watch
        public void ResumeWatch(string key)
        {
            if (!Enabled) return;

            // Unlike StartWatch, resuming does not check stopLogging, so paused watches can still
            // be resumed.
            if (!watches.ContainsKey(key)) 
                return;

            ((PerformanceMonitorItem)watches[key]).watch.start();
        }

        // Pauses stopwatch. Various calls to PauseWatch() and ResumeWatch() are cumulative.
        public void PauseWatch(string key)
        {
            if (!Enabled) return;

            if (watches.ContainsKey(key))
                ((PerformanceMonitorItem)watches[key]).watch.stop();
        }

        /// <summary>
        /// Returns the accumulated milliseconds and forgets the key. Returns -1 when the monitor is
        /// disabled or the key is not open.
        /// </summary>
        public int StopWatch(string key)
        {
            if (!Enabled) return -1;

            if (watches.ContainsKey(key))
            {
                PerformanceMonitorItem item = (PerformanceMonitorItem)watches[key];
                item.watch.stop();

                // The key is removed before the time is read, so a second StopWatch on the same
                // key returns -1.
                watches.Remove(key);
                return (item.watch.getTimeEllapsedInMilliseconds());
            }
            return -1;
        }

        public string StopWatchAsString(string key)
        {
            if (!Enabled) return "";

            if (watches.ContainsKey(key))
            {
                PerformanceMonitorItem item = (PerformanceMonitorItem)watches[key];
                item.watch.stop();

                // The key is removed before counting the depth. The stop line then gets the same
                // number of dashes as its matching start line.
                watches.Remove(key);

                //Prints out depth of the SortedList nesting in order to represent the hierarchy of nested objects visually.
                string nestDepthMark = string.Empty;
                for (int x = 0; x < watches.Count; x++)
                    nestDepthMark = nestDepthMark + "-";

                return string.Format("{0}{1} ({2})", nestDepthMark, item.description, MilliseconsToString(item.watch.getTimeEllapsedInMilliseconds()));
            }
            return string.Empty;
        }

        public void StopWatchAndLog(string key)
        {
            if (!Enabled) return;
            
            if (stopLogging)
                return;

            // Serializes stopping and logging when several threads call this on the same monitor.
            lock (this)
            {
                Logger.LogInfo("Performance", StopWatchAsString(key));
            }
        }

        private string MilliseconsToString(int msec)
        {
            // The seconds part is whole seconds. For example, 2500 gives "2 seconds and 500
            // milliseconds", and 800 gives "800 milliseconds".
            double s = Convert.ToDouble(msec/1000);
            int ms = (msec % 1000);
        
            if (s >= 1)
                return s.ToString() + " seconds and " + ms.ToString() + " milliseconds";
            else
                return msec.ToString() + " milliseconds";
        }
    }
}
