using System.Runtime.CompilerServices;

namespace NewGantt
{
    /// <summary>
    /// Generates sequences of boolean values. Zebra type drawing of rows
    /// for example is supported by this object
    /// </summary>
    public class ZebraItem
    {

        #region Constructor - Clone

        public ZebraItem(bool enabled)
        {
            this.Enabled = enabled;
        }


        //*******************************************
        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="src">Parent item</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZebraItem(ZebraItem src)
        {
            // Only the enabled flag is copied, so a clone starts with its counter at 0 whatever
            // the source's counter was.
            this.Enabled = src.Enabled;
        }


        #endregion Constructor - Clone

        #region Methods

        //*******************************************
        /// <summary>
        /// Convenience function: returns the counter and increments it when enabled
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CountAndGet()
        {
            // When disabled the counter is left unchanged and 0 is returned, so GetNext always
            // yields false and every row gets the same shade.
            if (Enabled)
            {
                int nRet;
                // Post-increment: the value before the increment is returned, so the first call
                // after Reset gives 0, the next 1.
                nRet = Counter;
                Counter = nRet + 1;
                // The counter is not checked for overflow; past int.MaxValue it wraps to a
                // negative value, and a negative odd value still gives a nonzero remainder.
                return nRet;
            }
            return 0;
        }

        //*******************************************
        /// <summary>
        /// Returns the next value of the alternating sequence
        /// </summary>
        /// <returns>true for odd counts</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetNext()
        {
            // Starting from 0 this yields false, true, false, ... so the first row after Reset is
            // never the shaded one.
            return (CountAndGet() % 2 != 0) ? true : false;
        }

        //*******************************************
        /// <summary>
        /// Resets counter
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Reset works even while disabled, and it leaves the enabled flag as it is.
            Counter = 0;
        }
        #endregion Methods

        #region Data Members

        bool m_Enabled;
        int m_Counter;


        //*******************************************
        public int Counter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Counter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                // The setter is protected, so outside code can move the counter only through
                // CountAndGet and Reset.
                this.m_Counter = value;
            }
        }
        //*******************************************
        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Enabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Enabled = value;
            }
        }

        #endregion Data Members


        //*******************************************
        /// <summary>
        /// Returns copy
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZebraItem Clone()
        {
            return new ZebraItem(this);
        }
    }
}
