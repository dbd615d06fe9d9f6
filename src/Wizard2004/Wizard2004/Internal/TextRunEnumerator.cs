/*
 * Steps through a DisplayString's text runs by index: MoveNext advances m_Index up to the last
 * run, Current returns the run at m_Index, and Reset moves back to -1.
 */
using System;
using System.Collections;

namespace Wizard2004.Internal {
	/// <summary>
	/// Enumerates the text runs of a <see cref="Wizard2004.DisplayString"/>.
	/// </summary>
    internal class TextRunEnumerator : IEnumerator {
		private Wizard2004.DisplayString runs;
		private int m_Index;
		object IEnumerator.Current { get { return Current; } }

		internal Wizard2004.TextRun Current
		{
			get
			{
				Wizard2004.TextRun currentRun = null;
				if (m_Index == -1) { throw new InvalidOperationException("IEnumerator position is before iteration"); }
				if (m_Index == runs.RunsLength) { throw new InvalidOperationException("IEnumerator position is after iteration"); }
				currentRun = (Wizard2004.TextRun)runs[m_Index];
				return currentRun;
			}
		}

		bool IEnumerator.MoveNext()
		{ 
			if (m_Index < (runs.RunsLength - 1) )
			{
				m_Index++;
			}
			else
			{
				// Parking at RunsLength (3 for three runs) makes Current throw afterwards and
				// keeps later MoveNext calls returning false.
				m_Index = runs.RunsLength;
				return false;
			}
			return true;
		}
		void IEnumerator.Reset()
		{
			m_Index = -1;
		}
	}
} // namespace
