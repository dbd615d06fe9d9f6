/*
 * Fits an automatic label by trying line breaks in order of growing change and stopping at the
 * first layout that CheckFit accepts. Blank runs that follow some text become candidate breaks.
 * Each candidate is tried alone, then candidates are added cumulatively from last to first, and
 * finally text runs are split one character at a time from the end. Each phase starts from a fresh
 * clone of the original display string and recomputes the position before every check.
 */
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    class HorizRightVertCenter : ILabelFitter
    {
        AutomaticLabel label;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal HorizRightVertCenter(AutomaticLabel l)
        {
            label = l;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool DoFit(Graphics g, float extent)
        {
            int lastChangeableTextRun;

            if(label.CheckFit(label.drawingArea))
                return true;

            DisplayString displayString;
            int i;
            InsertNewLineInfo newlnInfo;
            ArrayList nixa = new ArrayList();
            bool hitTextRun = false;

			newlnInfo = new InsertNewLineInfo();
			newlnInfo.NewLineExtent = 0f;

			displayString = (DisplayString)label.currentDisplayString;

			int trunsLen = displayString.RunsLength;

			int texti;
			TextRun run;
			
			// The last run is never a candidate, and leading blanks only add to the first
			// segment's extent.
			for(texti=0; texti<trunsLen-1; texti++)
			{
				run = displayString[texti];
				if(run.Blanks)
				{
					if(hitTextRun)
					{
						newlnInfo.CharPosInDisplayString = texti;
						nixa.Add(newlnInfo);
						newlnInfo = new InsertNewLineInfo();
						newlnInfo.NewLineExtent = 0f;
					}
					else
					{
						newlnInfo.NewLineExtent += run.size.Width;
					}
					continue;
				}


				hitTextRun = true;
				newlnInfo.NewLineExtent += run.size.Width;
			}

			if(nixa.Count > 0)
			{
				for(i=0; i<nixa.Count; i++)
				{
					// Candidate indices come from currentDisplayString but are applied to clones
					// of originalDisplayString, so both must share the same run layout.
					label.currentDisplayString = displayString = label.originalDisplayString.Clone() as DisplayString;

					newlnInfo = (InsertNewLineInfo)nixa[i];
					// displayString points to the fresh clone just assigned.
					displayString[newlnInfo.CharPosInDisplayString].MakeNewLine();

					label.CalculateLabelPosition(g);

					if(label.CheckFit(label.drawingArea))
						return true;
				}

				label.currentDisplayString = displayString = label.originalDisplayString.Clone() as DisplayString;

				// This pass keeps earlier breaks: with candidates at runs 3 and 7, it tries a
				// break at 7, then at 7 and 3.
				for(i=nixa.Count-1; i>=0; i--)
				{
					newlnInfo = (InsertNewLineInfo)nixa[i];
					run = displayString[newlnInfo.CharPosInDisplayString];
					if(run.Blanks)
						run.MakeNewLine();

					label.CalculateLabelPosition(g);

					if(label.CheckFit(label.drawingArea))
						return true;
				}
			}

			label.currentDisplayString = displayString = label.originalDisplayString.Clone() as DisplayString;
			lastChangeableTextRun = displayString.RunsLength-1;
			// A failed split is combined back before trying one character further left. Reaching
			// position 0 of run 0 means no split fits.
			int lastCharPosInSplit = displayString[lastChangeableTextRun].str.Length - 1;
			while(true)
			{
				if(lastCharPosInSplit == 0)
				{
					if(lastChangeableTextRun == 0)
						return false;
					lastChangeableTextRun--;
					lastCharPosInSplit = displayString[lastChangeableTextRun].str.Length - 1;
					continue;
				}


				displayString.SplitTextRun(lastChangeableTextRun, lastCharPosInSplit);

				label.CalculateLabelPosition(g);

				if(label.CheckFit(label.drawingArea))
					return true;

				displayString.CombineSplitTextRuns(lastChangeableTextRun);
				lastCharPosInSplit--;
			}
		}
    }
}
