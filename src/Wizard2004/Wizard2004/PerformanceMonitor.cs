using System;
using System.Collections;
using Wizard2004;


namespace Wizard2004
{
	/// <summary>
	/// This class can be used for performance measurement inside the application.
	/// </summary>
	public partial class PerformanceMonitor
	{
        public bool Enabled;

        /// <summary>
        /// Running watches are held by key. The number of entries is the nesting depth used for
        /// indentation.
        /// </summary>
        private SortedList watches;
        public bool stopLogging = false;

		/// <summary>
		/// Default constructor to initialize all internal variables.
		/// </summary>
		public PerformanceMonitor()
		{
            watches = new SortedList();
            // Measuring is off by default, and every method does nothing until Enabled is set.
            Enabled = false;
		}
		

		/// <summary>
		/// Start performance measurement
		/// </summary>
		/// <param name="key">Key used to identify the performance measurement.
		/// Should be unique.</param>
        public void StartWatch(string key)
        {
            if (Enabled && !stopLogging)
            {
                string indentation = "";
                // The indentation is one four-space step per watch already running. It is built
                // before this key is added, so the first watch logs with no indentation.
                for (int i = 0; i < watches.Count; i++)
                {
                    indentation += "    ";
                }
                
                Shell.Logger.LogInfo("Wizard feedback", indentation + key + " - start");
                StartWatch(key, key);
            }
            else
            {
                return;
            }
        }

		/// <summary>
		/// Start performance measurement
		/// </summary>
		/// <param name="key">Key used to identify the performance measurement.
		/// Should be unique.</param>
		/// <param name="description">Description which will be used when
		/// displaying the measuring results.</param>
        public void StartWatch(string key, string description)
        {
            if (Enabled && !stopLogging)
            {
                Watch watch = new Watch();
                watch.Start();

                // Starting a key that is already running restarts its existing watch from zero and
                // keeps the original description.
                if (watches.ContainsKey(key))
                {
                    TimedWatch currentWatch = (TimedWatch)watches[key];
                    currentWatch.Watch1.Reset();
                    currentWatch.Watch1.Start();
                }
                else
                {
                    watches.Add(key, new TimedWatch(key, description, watch));
                }
            }
            else
            {
                return;
            }
        }

		/// <summary>
		/// Resumes performance measurement for a specific key
		/// </summary>
		/// <param name="key">Performance measurement key</param>
        public void ResumeWatch(string key)
        {
            // Resuming only starts the existing watch again, so time spent paused is not counted.
            if (Enabled)
            {
                if (watches.ContainsKey(key))
                {
                    Watch w = (Watch)((TimedWatch)watches[key]).Watch1;
                    w.Start();
                }
            }
            else
            {
                return;
            }
        }

		/// <summary>
		/// Pauses performance measurement for a specific key
		/// </summary>
		/// <param name="key">Performance measurement key</param>
        public void PauseWatch(string key)
        {
            if (Enabled)
            {
                if (watches.ContainsKey(key))
                {
                    Watch w = (Watch)((TimedWatch)watches[key]).Watch1;
                    w.Stop();
                }
            }
            else
            {
                return;
            }
        }

		/// <summary>
		/// End performance measurement
		/// </summary>
		/// <param name="key">Performance measurement key</param>
        public int StopWatch(string key)
        {
            // A result of -1 means measuring is off or the key is not running. A key is removed
            // once stopped, so a second stop also returns -1.
            if (!Enabled)
            {
                return -1;
            }

            if (watches.ContainsKey(key))
            {
                TimedWatch tw = (TimedWatch)watches[key];
                tw.Watch1.Stop();

                watches.Remove(key);
                return tw.Watch1.GetElapsedTimeInMilliseconds();
            }
            else
            {
                return -1;
            }
        }

		/// <summary>
		/// Adds a comment in the performance log file, with the
		/// value of the performance measurement.
		/// </summary>
		/// <param name="key">Performance measurement key</param>
		public void FixWatchInLog(string key)
        {
            if (!Enabled)
            {
                return;
            }

            if (watches.ContainsKey(key))
            {
                TimedWatch tw = (TimedWatch)watches[key];
                string indentation = String.Empty;

                // The watch stays in the list here, so the count includes it and this line is
                // indented one level deeper than its start line.
                for (int i = 0; i < watches.Count; i++)
                {
                    indentation += "    ";
                }

                indentation += String.Format("{0} - {1} ms", tw.Description, ConvertToString(tw.Watch1.GetElapsedTimeInMilliseconds()));

                // Lock before Log in order to log in the right order correct
                lock (this)
                {
                    Shell.Logger.LogInfo("Wizard feedback", indentation);
                }
            }
        }

		/// <summary>
		/// Stops the performance measuring on a specific key.
		/// </summary>
		/// <param name="key">Key used to identify the performance measurement.
		/// Should be unique.</param>
        public string StopWatchAsString(string key)
        {            
            if (Enabled)
            {
                if (watches.ContainsKey(key))
                {
                    TimedWatch tw = (TimedWatch)watches[key];
                    tw.Watch1.Stop();

                    // The key is removed before the indentation is counted, so the finish line
                    // lines up with the matching start line.
                    watches.Remove(key);

                    String indentation = String.Empty;

                    for (int i = 0; i < watches.Count; i++)
                    {
                        indentation += "    ";
                    }

                    return String.Format("{0}{1} - {2} ms", indentation, tw.Description, ConvertToString(tw.Watch1.GetElapsedTimeInMilliseconds()));
                }
            }

            return String.Empty;
        }
		
		/// <summary>
		/// Stops the performance measuring on a specific key
		/// then writes the result to the log-file.
		/// </summary>
		/// <param name="key">Key used to identify the performance measurement.
		/// Should be unique.</param>
        public void StopWatchAndLog(string key)
        {
            // stopLogging only silences starting and logging. PauseWatch, ResumeWatch and
            // StopWatch still act on running watches.
            if (Enabled && !stopLogging)
            {
                // Lock before Log in order to log in the right order correct
                lock (this)
                {
                    // StopWatchAsString runs inside the lock, so removing the key and writing the
                    // line happen together. An unknown key logs an empty string.
                    Shell.Logger.LogInfo("Wizard feedback", StopWatchAsString(key));
                }
            }
        }

		/// <summary>
		/// Converts a number of milliseconds to a string.
		/// </summary>
		/// <param name="n">Milliseconds</param>
		/// <returns>String with the milliseconds</returns>
        private String ConvertToString(int n)
        {
            int remainder;
            double d;
            // n / 1000 is integer division, so d holds whole seconds only. For example, 2345 gives
            // "2,345 seconds" and 999 gives "999 milliseconds". The separator is always a comma,
            // whatever the culture.
            d = Convert.ToDouble(n / 1000);
            remainder = n % 1000;

            if (d >= 1)
            {
                return d.ToString() + "," + remainder.ToString("000") + " seconds";
            }
            else
                // return as ms
                return n.ToString() + " milliseconds";
        }

        private partial class TimedWatch
        {
        	public TimedWatch(string key, string description, Watch watch)
        	{
        		Key = key;
        		Description = description;
        		Watch1 = watch;
        	}

            public string Key;
            public string Description;
            public Watch Watch1;
        }
	}
}
