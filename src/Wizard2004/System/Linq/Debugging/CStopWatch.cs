using System;
using System.Linq;
using SYROREL.Utils.Debugging;
using Wizard2004;


namespace System.Linq.Debugging
{
    /// <summary>
    /// States go from never started, to counting, to paused; Start and Stop only move between
    /// these, and Reset goes back to never started.
    /// </summary>
    internal class CStopWatch
    {

        // Cached time difference
        int _millisecondsDifferenceOfCashed = 0;
        DateTime _startTime;
        enumCStopWatchStateMachine _Mode = enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED;


        // empty constructor
        public CStopWatch()
        {
        }



        //
        // this is used to create an accurate delay if this object is
        // paused then resumed then paused then resumed ect..
        // the time in milliseconds will be set to zero again.
        //
        //
        public void Reset()
        {
            // Every public method locks this same object, so the state and the stored total are
            // always read and changed together.
            lock (this)
            {
                // The stored total is cleared under the same lock as the state change, so a reader
                // never sees the old total with the new state.
                _resetMillisecondsCashedDifference();

                _Mode = enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED;
            }

        }




        //
        // get the time in millisconds recored
        //
        public int MillisecondsElapsed()
        {
            lock (this) {
                switch (this._Mode) {
                    case enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED:
                        return _getMillisecondsElapsedWhenStoppedAndNeverBeenStarted();
                    case enumCStopWatchStateMachine.BEENSTARTED_AND_COUNTING:
                        return _getMillisecondsElapsedWhileCountingTime();
                    case enumCStopWatchStateMachine.BEEN_STARTED_AND_NOT_COUNTING:
                        return _getMillisecondsElapsedWhenHasBeenStartedAndPausedAndIsback();
                    default:
                        return 0;
                }
            }
        }




        //
        // This will start or restart the timing meachnism
        //
        //
        public void Start()
        {
            lock (this)
            {
				switch (this._Mode)
				{

					// Starting from either not-counting state sets a fresh start time; calling
					// Start while already counting does nothing, so the running start time is
					// kept.
					case enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED:
					case enumCStopWatchStateMachine.BEEN_STARTED_AND_NOT_COUNTING:
						this._Mode = enumCStopWatchStateMachine.BEENSTARTED_AND_COUNTING;
						_setStartTime();
						break;
				}
			}

        }




        // 
        // This pauses the timing and keeps the time counted so far
        //
        public void Stop()
        {
            lock (this) {
                switch (this._Mode)
                {
                    // Only a counting watch stores its time; a second Stop, or a Stop before any
                    // Start, leaves the total unchanged.
                    case enumCStopWatchStateMachine.BEENSTARTED_AND_COUNTING:
                        this._Mode = enumCStopWatchStateMachine.BEEN_STARTED_AND_NOT_COUNTING;
                        _setCashedTime();
                        break;

                    default:
                        break;
                }
            }
        }


        //   Shared Code




        //
        // This sets the cached time difference back to zero.
        //
        protected void _resetMillisecondsCashedDifference()
        {
            this._millisecondsDifferenceOfCashed = 0;
        }


        protected int _getMillisecondsElapsedWhenStoppedAndNeverBeenStarted()
        {
            return 0;
        }



        // This is called When this object is started
        // we are recording from this point in time.
        protected void _setStartTime()
        {
            this._startTime = _getNow();
        }



        // This is called when Paused
        // we are recording from this tge time
        // the difference between the previous start time
        // with the Now time.
        protected void _setCashedTime()
        {
            DateTime Now = this._getNow();

            // Adds this run's span to the stored total, so pausing and resuming keeps counting up:
            // started at 10:00:00.000 and paused at 10:00:02.500 adds 2500 ms to whatever was
            // stored.
            this._millisecondsDifferenceOfCashed = (int)(Now - this._startTime).TotalMilliseconds
                                                       + this._millisecondsDifferenceOfCashed;
        }



        //
        // The time elapsed when this object was started
        // until paused ain't recorded and this function
        // is called to return the time elapsed considering
        // this.
        protected int _getMillisecondsElapsedWhenHasBeenStartedAndPausedAndIsback()
        {
            return this._millisecondsDifferenceOfCashed;
        }




        //
        //
        // milliseconds difference between start time and now
        // + the Cashed milliseconds difference (when this object was is paused)
        protected int _getMillisecondsElapsedWhileCountingTime()
        {
            DateTime Now = _getNow();

            // Same sum as when pausing, but taken against the current time without storing it, so
            // reading while counting leaves the state unchanged.
            return  (int)(Now - this._startTime).TotalMilliseconds + this._millisecondsDifferenceOfCashed;
        }



        // milliseconds passed since the start of the day of the given time
        static int _getMillisecondsOfDay(DateTime time)
        {
            // Only the time of day is used and the date is dropped, so both times are measured on
            // one 0 to 86,399,999 ms scale; 1:02:03.004 gives 3600000 + 120000 + 3000 + 4 =
            // 3723004.
            return time.Hour * 3600000 + time.Minute * 60000 + time.Second * 1000 + time.Millisecond;
        }



        DateTime _getNow()
        {
            return DateTime.Now;
        }
        




    }
}
