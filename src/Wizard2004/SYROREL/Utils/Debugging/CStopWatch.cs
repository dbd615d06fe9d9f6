/*
 * A stopwatch that adds up elapsed milliseconds across repeated start/stop cycles, driven by a
 * small state enum. start() records the current wall-clock time, and stop() folds the interval
 * since then into a cached total. getTimeEllapsedInMilliseconds() returns zero, the cached total,
 * or the cached total plus the running interval, depending on the state. reset() returns to the
 * never-started state and clears the total, and each public method locks the instance so the state
 * and the total change together.
 */
using System;
using Wizard2004;

namespace SYROREL.Utils.Debugging
{
    class CStopWatch
    {
        /// <summary>
        /// Wall-clock time of the most recent start; it is read only while the state is counting or
        /// at the moment of stopping.
        /// </summary>
        private DateTime m_tmStartDateTime;
        /// <summary>
        /// Decides which calculation getTimeEllapsedInMilliseconds uses and which transitions start
        /// and stop act on.
        /// </summary>
        private enumCStopWatchStateMachine m_enumState;

        /// <summary>
        /// Milliseconds from completed start/stop intervals; the running interval is added to this
        /// only on stop.
        /// </summary>
        private int m_intTimeEllapsedInMilliseconds;

        private void CSpeedTest()
        {
            lock (this)
            {
                stateSTOPPED_AND_NEVER_BEEN_STARTED();
                m_enumState = enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED;
            }
        }

        /// <summary>
        /// For example, start, wait 300 ms, stop, start, and 200 ms later this returns 200 + 300 =
        /// 500 while the watch is still counting.
        /// </summary>
        public int getTimeEllapsedInMilliseconds()
        {
            lock (this)
            {
                switch (m_enumState)
                {
                    case enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED:
                        return stateRETURNING_ZERO();
                    case enumCStopWatchStateMachine.BEENSTARTED_AND_COUNTING:
                        return stateRETURNING_DIFFERENCE_PLUS_CASHED_TIME_DIFFERENCE();
                    case enumCStopWatchStateMachine.BEEN_STARTED_AND_NOT_COUNTING:
                        return stateRETURNING_CASHED_TIME_DIFFERENCE();
                }
                // Reached for any state value that none of the cases above handles.
                return 0;
            }
        }

        public void reset()
        {
            lock (this)
            {
                // Clearing the total as well makes a later start count from zero instead of adding
                // onto earlier intervals.
                m_enumState = enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED;
                stateSTOPPED_AND_NEVER_BEEN_STARTED();
            }
        }

        public void start()
        {
            lock (this)
            {
                // A start while already counting matches no case, so the earlier start time is
                // kept.
                switch (m_enumState)
                {
                    case enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED:
                        m_enumState = enumCStopWatchStateMachine.BEENSTARTED_AND_COUNTING;
                        stateBEENSTARTED_AND_COUNTING();
                        break;
                    case enumCStopWatchStateMachine.BEEN_STARTED_AND_NOT_COUNTING:
                        m_enumState = enumCStopWatchStateMachine.BEENSTARTED_AND_COUNTING;
                        stateBEENSTARTED_AND_COUNTING();
                        break;
                }
            }
        }

        public void stop()
        {
            lock (this)
            {
                // Only a counting watch changes, so a repeated stop cannot add the same interval
                // twice.
                switch (m_enumState)
                {
                    case enumCStopWatchStateMachine.BEENSTARTED_AND_COUNTING:
                        m_enumState = enumCStopWatchStateMachine.BEEN_STARTED_AND_NOT_COUNTING;
                        stateBEEN_STARTED_AND_NOT_COUNTING();
                        break;
                    case enumCStopWatchStateMachine.STOPPED_AND_NEVER_BEEN_STARTED:
                        break;
                    case enumCStopWatchStateMachine.RETURNING_ZERO:
                        break;
                    case enumCStopWatchStateMachine.RETURNING_DIFFERENCE_PLUS_CASHED_TIME_DIFFERENCE:
                        break;
                    case enumCStopWatchStateMachine.BEEN_STARTED_AND_NOT_COUNTING:
                        break;
                }

            }
        }

        protected void stateSTOPPED_AND_NEVER_BEEN_STARTED()
        {
            m_intTimeEllapsedInMilliseconds = 0;
        }

        protected int stateRETURNING_ZERO()
        {
            return 0;
        }

        protected void stateBEENSTARTED_AND_COUNTING()
        {
            m_tmStartDateTime = DateTime.Now;
        }

        protected int stateRETURNING_DIFFERENCE_PLUS_CASHED_TIME_DIFFERENCE()
        {
            // Both times are turned into milliseconds since midnight and subtracted. For example,
            // a start at 10:00:00.250 and a read at 10:00:01.100 give 36001100 - 36000250 = 850,
            // which is then added to the cached total.
            DateTime Now = DateTime.Now;
            return
                Now.Hour * 60 * 60 * 1000 +
                Now.Minute * 60 * 1000 +
                Now.Second * 1000 +
                Now.Millisecond
                - (
                m_tmStartDateTime.Hour * 60 * 60 * 1000 +
                m_tmStartDateTime.Minute * 60 * 1000 +
                m_tmStartDateTime.Second * 1000 +
                m_tmStartDateTime.Millisecond
                )
                + m_intTimeEllapsedInMilliseconds;
        }

        protected void stateBEEN_STARTED_AND_NOT_COUNTING()
        {
            DateTime Now = DateTime.Now;
            // This is the same calculation as the running read but stored, so the finished
            // interval joins the cache and later reads return it unchanged.
            m_intTimeEllapsedInMilliseconds =
                Now.Hour * 60 * 60 * 1000 +
                Now.Minute * 60 * 1000 +
                Now.Second * 1000 +
                Now.Millisecond
                - (
                m_tmStartDateTime.Hour * 60 * 60 * 1000 +
                m_tmStartDateTime.Minute * 60 * 1000 +
                m_tmStartDateTime.Second * 1000 +
                m_tmStartDateTime.Millisecond
                )
                + m_intTimeEllapsedInMilliseconds;
        }

        protected int stateRETURNING_CASHED_TIME_DIFFERENCE()
        {
            return m_intTimeEllapsedInMilliseconds;
        }
    }
}
