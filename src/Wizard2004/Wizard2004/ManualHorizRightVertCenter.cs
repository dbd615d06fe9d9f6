/*
 * Wraps a manual label's text greedily against its original drawing area's width, or height when
 * rotated, by choosing which blank runs act as line breaks. A first pass raises that width to the
 * widest word, counting blanks at the text's start or after a newline as part of the word. The
 * second pass breaks at each blank for now and keeps the earlier break only if joining would
 * overflow. Display runs are then rebuilt for western text, with no final fit check.
 */
using System.Drawing;
using System;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    class ManualHorizRightVertCenter : ILabelFitter
    {
        ManualLabel label;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ManualHorizRightVertCenter(ManualLabel l)
        {
            label = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoFit(Graphics g, float extent)
        {
            int lastBreak = -1;
            float lineWidth = 0f;
            float maxWidth;
            float wordWidth;
            bool afterNewLine;
            int i;

            if(label.Rotation == 0)
                maxWidth = label.OriginalDrawingArea.Width;
            else
                maxWidth = label.OriginalDrawingArea.Height;
            wordWidth = 0f;
            afterNewLine = false;

            DisplayString displayString = (DisplayString)label.currentDisplayString;

            // the widest unbreakable word (leading blanks included) widens the allowed line width
            for(i = 0; i < displayString.logicalTextRuns.Count; i++)
            {
                TextRun run = (TextRun)displayString.logicalTextRuns[i];
                // startsLine is true for the first run and for a run right after a newline, so
                // leading blanks there are measured with the following word.
                bool startsLine = i == 0 || ((TextRun)displayString.logicalTextRuns[i-1]).NewLine;
                if(run.NewLine || run.Blanks && !startsLine)
                {
                    wordWidth = 0f;
                }
                else
                {
                    wordWidth += run.size.Width;
                    if(maxWidth < wordWidth)
                        maxWidth = wordWidth;
                }
            }

            wordWidth = 0f;
            for(i = 0; i <= displayString.logicalTextRuns.Count; i++)
            {
                if(i < displayString.logicalTextRuns.Count)
                {
                    TextRun run = (TextRun)displayString.logicalTextRuns[i];
                    if(run.NewLine)
                    {
                        // When the run just before the newline holds the pending break, it is
                        // reverted and cleared, since the newline already ends the line.
                        if(lastBreak == i-1 && i > 0)
                        {
                            ((TextRun)displayString.logicalTextRuns[lastBreak]).RevertFromNewLine();
                            lastBreak = -1;
                        }
                        afterNewLine = true;
                        // With no pending break, the line restarts. Otherwise the newline run
                        // falls through to the checks below like any other run.
                        if(lastBreak == -1)
                        {
                            wordWidth = 0f;
                            lineWidth = 0f;
                            continue;
                        }
                    }
                    if(!run.Blanks)
                    {
                        afterNewLine = false;
                        wordWidth += run.size.Width;
                        continue;
                    }
                    afterNewLine = false;
                    // The blank is a break for now; it is reverted or kept once the next word is
                    // complete.
                    run.MakeNewLine();
                }
                else if(afterNewLine)
                {
                    continue;
                }

                if(wordWidth > maxWidth)
                    return false;

                if(lastBreak != -1)
                {
                    TextRun breakRun = (TextRun)displayString.logicalTextRuns[lastBreak];
                    breakRun.RevertFromNewLine();
                    // Example: lineWidth 40, a blank of 5 and a word of 30 give 75. With maxWidth
                    // 100, the break is dropped and the line grows to 75.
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

            WesternDisplayString western = label.currentDisplayString as WesternDisplayString;
            if(western != null)
                western.displayTextRuns = western.GetDisplayTextRuns();
            // Only an overlong word returns false; every other path reaches this true.
            return true;
        }
    }
}
