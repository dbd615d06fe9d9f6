using System;
using System.Globalization;
using System.Xml.XPath;

namespace NewGantt
{
	// this is an abstract class with some of the key formatting logic
	// derived classes handle backwards compatibility where appropriate
	public abstract class RectWithLabelAndDates : SelectableRectWithLabel
	{
		protected RectWithLabelAndDates(StyleController styleController) : base(styleController)
		{
		}

		protected RectWithLabelAndDates(RectWithLabelAndDates src, StyleController styleController) : base(src, styleController)
		{
			textToShow = src.textToShow;
			lastDateText1 = src.lastDateText1;
			lastDateText2 = src.lastDateText2;
			StartDateOutside = src.StartDateOutside;
			EndDateOutside = src.EndDateOutside;
			CompletelyOutside = src.CompletelyOutside;
		}

		/// <summary>
		/// Date texts written into the label by the last update; UpdateText finds them in Text to
		/// replace them in place, so they must match what the label really holds.
		/// </summary>
		protected string lastDateText1 = "";
		protected string lastDateText2 = "";

		[Serialize("TextToShow", TextToShow.None)]
		protected TextToShow textToShow { get; set; }

		/// <summary>
		/// Setting this rewrites the label at once through UpdateText.
		/// </summary>
		public TextToShow TextToShow
		{
			get { return textToShow; }
			set
			{
				textToShow = value;
				UpdateText();
			}
		}

		#region Outside start / end properties

		/// <summary>
		/// The dates the element covers on the chart.
		/// </summary>
		public DateRange DisplayRange { get { return ((IDraggable)this).Range; } }

		public bool StartDateOutside { get; set; }
		public bool EndDateOutside { get; set; }
		public bool CompletelyOutside { get; set; }

		#endregion

		/// <summary>
		/// Returns (first date text, second date text, full text); the second is non-empty only for
		/// a start-end range. Elements with neither date interface get three empty strings.
		/// </summary>
		protected Tuple<string,string,string> GetFormattedText()
		{
			// build date text, or just return '' if there's nothing to format
			string format = StyleController.DateFormat;
			string d1 = "", d2 = "", t = "";
			DateTime dt1, dt2;
			dt1 = dt2 = default(DateTime);
			int duration = 0;
			if (this is ISingleDate)
			{
				dt1 = (this as ISingleDate).StartDate;
				dt2 = (this as ISingleDate).StartDate;
			}
			else if (this is IStartEndDates)
			{
				dt1 = (this as IStartEndDates).Range.StartDate;
				dt2 = (this as IStartEndDates).Range.EndDate;
				// Inclusive count: a range starting and ending on the same day gives 1, the 1st to
				// the 3rd gives 3.
				duration = (dt2 - dt1).Days + 1;
			}
			else
			{ // this would return text based on dates, neither if the instance does not have a single date or start & end dates specified
				return Tuple.Create<string,string,string>("","","");
			}
			string slash = "/";
			string reversedSlash = @"\" + slash;
			CultureInfo ci = StyleController.Culture;
			string shortFormat = format;
			// In a .NET format string "/" is replaced by the culture's date separator, so it is
			// escaped to stay a literal slash when the culture uses another separator.
			if (format.Contains(slash) && ci.DateTimeFormat.DateSeparator != slash)
				shortFormat = shortFormat.Replace(slash, reversedSlash);
			if (string.IsNullOrEmpty(shortFormat))
				shortFormat = ci.DateTimeFormat.ShortDatePattern;
			string sd = dt1.ToString(shortFormat, ci), ed = dt2.ToString(shortFormat, ci);

			// stamp it!
			if ((TextToShow & TextToShow.Date) != 0)
			{
				d1 = sd;
				t = d1;
			}
			else if ((TextToShow & TextToShow.Start) != 0)
			{
				d1 = sd;
				t = d1;
			}
			else if ((TextToShow & TextToShow.End) != 0)
			{
				d1 = ed;
				t = d1;
			}
			else if ((TextToShow & TextToShow.StartEnd) != 0)
			{
				d1 = sd;
				d2 = ed;
				t = d1 + " - " + d2;
			}
			else if ((TextToShow & TextToShow.Duration) != 0)
			{
				d1 = duration.ToString();
				t = d1;
			}
			return Tuple.Create(d1, d2, t);
		}

		// this is not polished
		public virtual void UpdateText()
		{
			// default impl. is backwards-compatible
			Tuple<string, string, string> fmt = GetFormattedText();

			// An empty label gets the full text and nothing else; the saved date texts are still
			// refreshed below.
			if (string.IsNullOrEmpty(Text))
				Text = fmt.Item3; // just show it for the first time

			// a date range became a single date
			else if (lastDateText1 != "" && lastDateText2 != "" && fmt.Item2 == "")
			{
				// remove the text between the old dates if it only holds separators like slash, dash or tilde
				int i1 = -1, i2 = -1;
				i1 = Text.IndexOf(lastDateText1);
				i2 = Text.IndexOf(lastDateText2);
				if (i1 >= 0 && i2 == i1)
					i2 = Text.IndexOf(lastDateText2, i1 + lastDateText1.Length);
				if (i1 >= 0 && i2 >= 0)
				{
					int i = 0, j = 0;
					if (i1 < i2)
					{
						i = i1 + lastDateText1.Length;
						j = i2 - i;
					}
					else
					{
						i = i2 + lastDateText2.Length;
						j = i1 - i;
					}
					string s = Text.Substring(i, j);
					// Only a gap of exactly "~" once slashes and dashes are taken out is removed;
					// any other text between the dates is kept.
					if (s.Replace("/", "").Replace("-", "") == "~")
						Text = Text.Remove(i, s.Length);
				}

				// and stamp it after removing the old end date
				Text = Text.Replace(lastDateText2, "");
				if (Text.Contains(lastDateText1))
					Text = Text.Replace(lastDateText1, fmt.Item1);
				else
					Text += (Text.Length > 0 && !Text.EndsWith("\r\n") ? "\r\n" : "") + fmt.Item3;
			}
			// a single date became a date range
			else if (lastDateText2 == "" && fmt.Item1 != "" && fmt.Item2 != "")
			{
				// The single date is replaced by the whole range text so the user's surrounding
				// text stays where it was.
				if (lastDateText1 != "" && Text.Contains(lastDateText1))
					Text = Text.Replace(lastDateText1, fmt.Item3); // replace the full date / date range
				else
					Text += (Text.Length > 0 && !Text.EndsWith("\r\n") ? "\r\n" : "") + fmt.Item3; // date was deleted on purpose, add formatted text
			}
			// nothing was shown before, add the formatted text
			else if (lastDateText1 == "" && lastDateText2 == "" && fmt.Item3 != "")
				Text += (Text.Length > 0 && !Text.EndsWith("\r\n") ? "\r\n" : "") + fmt.Item3;
			else
			{
				// changing the first date
				if (lastDateText1 != fmt.Item1)
					Text = Text.Replace(lastDateText1, fmt.Item1);
				// replacing end date in a range
				if (lastDateText2 != "")
					Text = Text.Replace(lastDateText2, fmt.Item2);
			}

			// Saved last so the next update can find what this one wrote.
			lastDateText1 = fmt.Item1;
			lastDateText2 = fmt.Item2;
		}

		// this won't recognize as the default text but usually we don't do that anyway
		public override bool TextIsDefault
		{
			get
			{
				// Also true when the label holds nothing but the first date text.
				return Text == "" || lastDateText1 != null && lastDateText1 == Text;
			}
		}

		public virtual void FromXML(XPathNavigator node)
		{
			// Rebuilds the saved date texts from the loaded dates so the next update can locate
			// them in the loaded label.
			if (TextToShow != TextToShow.None)
			{
				Tuple<string,string, string> fmt = GetFormattedText();
				lastDateText1 = fmt.Item1;
				lastDateText2 = fmt.Item2;
			}
		}
	}
}
