/*
 * Fits a manual label by trying line breaks against its original drawing area, without recomputing
 * the label's position. Blank runs that follow text become candidates. Each candidate is tried as
 * the only break, then breaks are added cumulatively from the last candidate backwards. Lastly,
 * text runs are split at one character position after another from the end. Each phase restarts
 * from a clone of the original display string, and the first accepted layout returns true.
 */
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    class ManualHorizLeftVertCenter : ILabelFitter
    {
        ManualLabel label;

        internal ManualHorizLeftVertCenter(ManualLabel l)
        {
            label = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoFit(Graphics g, float extent)
        {
            int lastChangeableTextRun;
            int i;
            InsertNewLineInfo newlnInfo;
            ArrayList nixa = new ArrayList();
            bool hitTextRun = false;

            newlnInfo = new InsertNewLineInfo();
            newlnInfo.NewLineExtent = 0f;
            DisplayString running = (DisplayString)label.currentDisplayString;

            // Blanks before the first text run only add to the first candidate's extent, and the
            // final run is never a candidate.
            for(i=0; i<running.RunsLength-1; i++)
            {
                TextRun run = running[i];
                if(run.Blanks)
                {
                    if(hitTextRun)
                    {
                        newlnInfo.CharPosInDisplayString = i;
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
                    // Each single-break attempt restarts from the original text; running follows
                    // the fresh copy.
                    label.currentDisplayString = running = (DisplayString)(label.originalDisplayString.Clone());
                    newlnInfo = (InsertNewLineInfo)nixa[i];
                    running[newlnInfo.CharPosInDisplayString].MakeNewLine();
                    // Only this candidate's break is set, because running is a fresh clone on
                    // every iteration.
                    if(label.CheckFit(label.OriginalDrawingArea))
                        return true;
                }

                label.currentDisplayString = running = (DisplayString)(label.originalDisplayString.Clone());
                // Breaks accumulate here: for candidates at runs 2, 5 and 9, the checks cover 9,
                // then 9 and 5, then all three.
                for(i=nixa.Count-1; i>=0; i--)
                {
                    newlnInfo = (InsertNewLineInfo)nixa[i];
                    TextRun run = running[newlnInfo.CharPosInDisplayString];
                    if(run.Blanks)
                        run.MakeNewLine();
                    if(label.CheckFit(label.OriginalDrawingArea))
                    {
                        return true;
                    }
                }
            }

            label.currentDisplayString = running = (DisplayString)(label.originalDisplayString.Clone());
            lastChangeableTextRun = running.RunsLength-1;
            int lastCharPosInSpit = running[lastChangeableTextRun].str.Length - 1;
            while(true)
            {
                if(lastCharPosInSpit == 0)
                {
                    if(lastChangeableTextRun == 0)
                        return false;
                    lastChangeableTextRun--;
                    lastCharPosInSpit = running[lastChangeableTextRun].str.Length - 1;
                    continue;
                }

                // A split that does not fit is joined back before moving one character left. When
                // a run's position reaches 0, the previous run is tried from its last character,
                // and reaching 0 in run 0 ends with false.
                running.SplitTextRun(lastChangeableTextRun, lastCharPosInSpit);

                if(label.CheckFit(label.OriginalDrawingArea))
                    return true;

                running.CombineSplitTextRuns(lastChangeableTextRun);
                lastCharPosInSpit--;
            }
        }
    }
}
