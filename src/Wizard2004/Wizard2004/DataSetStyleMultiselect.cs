using System;
using System.Windows;
using System.Linq;

namespace Wizard2004
{
	/// <summary>
	/// This class is a wrapper for various selectable style attribute classes. This class holds a "union" of all 
	/// for a collection of selected DataSets, and is used by the DataLayerMenuControl after part2 has been selected.
	/// </summary>
	public class DataSetStyleMultiselect : IMultiselectableStyle 
	{
		#region Data Members

		/// <summary>
		/// The show flags below are plain bools and cannot be blank, so mixed values are stored as
		/// false.
		/// </summary>
		private SeriesLineStyleMultiselect m_seriesStyle;
		private LineStyleMultiselect m_regressionLineStyle;
		private bool m_showConnectionLine;
		private bool m_showRegressionLine;
		private bool m_showRegressionLineLabels;

		#endregion

		#region Properties

		public SeriesLineStyleMultiselect Series
		{
			get { return m_seriesStyle; }
		}

		public LineStyleMultiselect RegressionLine
		{
			get { return m_regressionLineStyle; }
		}

		public bool ShowConnectionLine
		{
			get { return m_showConnectionLine; }
			set { m_showConnectionLine = value; }
		}

		public bool ShowRegressionLine
		{
			get { return m_showRegressionLine; }
			set { m_showRegressionLine = value; }
		}

		public bool ShowRegressionLineLabels
		{
			get { return m_showRegressionLineLabels; }
			set { m_showRegressionLineLabels = value; }
		}

		#endregion //Properties

		/// <summary>
		/// Use this constructor to create a new DataSetStyleMultiselect from the specified attributes
		/// </summary>
		/// <param name="seriesStyle">The SeriesLineStyle of the data set</param>
		/// <param name="regressionLineStyle">The DataLineStyle of the regression line</param>
		/// <param name="showConnectionLine">Whether the connection line is shown</param>
		/// <param name="showRegressionLine">Whether the regression line is shown</param>
		/// <param name="showRegressionLineLabels">Whether the regression line labels are shown</param>
		public DataSetStyleMultiselect(SeriesLineStyle seriesStyle, DataLineStyle regressionLineStyle, bool showConnectionLine, bool showRegressionLine, bool showRegressionLineLabels) :
			base()
		{
			this.m_seriesStyle = new SeriesLineStyleMultiselect(seriesStyle);
			// The regression line has no style-custom flag, so null is passed and the flag stays
			// null through every merge.
			this.m_regressionLineStyle = new LineStyleMultiselect(regressionLineStyle.DashStyle, regressionLineStyle.Width, regressionLineStyle.Color, regressionLineStyle.IsColorCustom, null);
			this.m_showConnectionLine = showConnectionLine;
			this.m_showRegressionLine = showRegressionLine;
			this.m_showRegressionLineLabels = showRegressionLineLabels;
		}

		/// <summary>
		/// This method takes another IMultiselectableStyle object and sets to null any attributes that are not
		/// the same in both this and the input style. Use this method to create a "union" of attributes from
		/// all of the selected DataSets.
		/// </summary>
		/// <param name="msStyle">Object of type IMultiselectableStyle to merge with this object</param>
		public void Merge(IMultiselectableStyle msStyle)
		{
			var style = msStyle as DataSetStyleMultiselect;
			if (style == null) { return; }

			// The series and regression line merge their own nullable fields. Only the three flags
			// below are handled here.
			this.m_seriesStyle.Merge(style.Series);
			this.m_regressionLineStyle.Merge(style.RegressionLine);
			// A flag that differs collapses to false. For example, a connection line shown on one
			// set and hidden on another gives false. Once false, it stays false.
			if (this.m_showConnectionLine != style.ShowConnectionLine)
			{
				this.m_showConnectionLine = false;
			}
			if (this.m_showRegressionLine != style.ShowRegressionLine)
			{
				this.m_showRegressionLine = false;
			}
			if (this.m_showRegressionLineLabels != style.ShowRegressionLineLabels)
			{
				this.m_showRegressionLineLabels = false;
			}
		}
	} // end of class DataSetStyleMultiselect
} // end of namespace Wizard2004
