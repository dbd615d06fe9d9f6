/*
 * Fits an automatic label's text by greedy word wrapping when it does not already fit. It sets or
 * clears the newline state of blank runs so each line holds as many whole words as the allowed
 * width permits. That width is the drawing area's width, or its height when rotated, raised to the
 * widest word. Afterwards it recomputes the label position, checks the fit and, for western text,
 * rebuilds the display runs.
 */
using System.Drawing;
using System;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    class HorizLeftVertCenter : ILabelFitter
    {
        AutomaticLabel label;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal HorizLeftVertCenter(AutomaticLabel l)
        {
            label = l;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool DoFit(Graphics g, float extent)
        {
            float maxWidth;
            int lastBreak;
            float lineWidth;
            float wordWidth;
            bool afterNewLine;

            if (label.Rotation == 0)
                maxWidth = label.DrawingArea.Width;
            else
                maxWidth = label.DrawingArea.Height;

            if(label.CheckFit(label.drawingArea))
                return true;

            // lastBreak is the index of the run holding the pending break, or -1 when the line has
            // none. lineWidth is the line's width up to that break, and wordWidth is the width of
            // the word being collected.
            lastBreak = -1;
            lineWidth = 0f;
            wordWidth = 0f;
            afterNewLine = false;
            DisplayString running = (DisplayString)label.currentDisplayString;
            int i;

            // the widest unbreakable word widens the allowed line width
            for(i=0; i < running.logicalTextRuns.Count; i++)
            {
                TextRun toCheck = (TextRun)running.logicalTextRuns[i];
                if(toCheck.NewLine || toCheck.Blanks)
                {
                    wordWidth = 0f;
                }
                else
                {
                    wordWidth += toCheck.size.Width;
                    if(maxWidth < wordWidth)
                        maxWidth = wordWidth;
                }
            }

            wordWidth = 0f;
            // The loop runs one step past the last run so the final word is measured and the break
            // before it decided. afterNewLine skips that extra step when the text ends in a
            // newline.
            for(i=0; i <= running.logicalTextRuns.Count; i++)
            {
                if(i < running.logicalTextRuns.Count)
                {
                    TextRun toCheck = (TextRun)running.logicalTextRuns[i];
                    if(toCheck.NewLine)
                    {
                        // When the pending break sits on the run right before the newline, it is
                        // simply reverted. Otherwise it is kept only if the word up to the newline
                        // would not fit on the line.
                        if(i > 0 && lastBreak == i-1)
                        {
                            ((TextRun)running.logicalTextRuns[lastBreak]).RevertFromNewLine();
                        }
                        else if(lastBreak != -1)
                        {
                            TextRun lastBreakRun = (TextRun)running.logicalTextRuns[lastBreak];
                            lastBreakRun.RevertFromNewLine();
                            if(lineWidth + lastBreakRun.size.Width + wordWidth > maxWidth)
                                lastBreakRun.MakeNewLine();
                        }
                        afterNewLine = true;
                        lastBreak = -1;
                        wordWidth = 0f;
                        lineWidth = 0f;
                        continue;
                    }
                    if(!toCheck.Blanks)
                    {
                        afterNewLine = false;
                        wordWidth += toCheck.size.Width;
                        continue;
                    }
                    afterNewLine = false;
                    // Each blank becomes a break for now; it is kept or reverted once the next
                    // word ends.
                    toCheck.MakeNewLine();
                }
                else if(afterNewLine)
                {
                    continue;
                }

                if(wordWidth > maxWidth)
                    return false;

                if(lastBreak != -1)
                {
                    TextRun breakRun = (TextRun)running.logicalTextRuns[lastBreak];
                    breakRun.RevertFromNewLine();
                    // For example, with maxWidth 100, a line of 75, a blank of 5 and a word of 50,
                    // joinedWidth is 130, so the break stays and the new line starts at 50.
                    float joinedWidth = lineWidth + breakRun.size.Width + wordWidth;
                    if(joinedWidth > maxWidth)
                    {
                        breakRun.MakeNewLine();
                        lineWidth = wordWidth;
                    }
                    else
                    {
                        lineWidth = joinedWidth;
                    }
                }
                else
                {
                    lineWidth = wordWidth;
                }
                wordWidth = 0f;
                lastBreak = i;
            }

            label.CalculateLabelPosition(g);

            bool fits = label.CheckFit(label.drawingArea);
            WesternDisplayString western = label.currentDisplayString as WesternDisplayString;
            // The break flags changed on the logical runs, so the display runs are regenerated
            // from them.
            if(western != null)
                western.displayTextRuns = western.GetDisplayTextRuns();
            return fits;
        }
    }
}
