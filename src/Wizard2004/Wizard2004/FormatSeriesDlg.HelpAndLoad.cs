/*
 * Shows context help for the format-series dialog by mapping the currently selected tab page to a
 * help topic number and passing it to the session's help display. Any exception in that lookup or
 * display is swallowed, and the help request is always marked handled.
 */
namespace Wizard2004
{
	#region Using
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using Wizard2004.Controls;
	using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Wizard for Format Series controls
    /// </summary>
	public partial class FormatSeriesDlg : WizardFormatDialog
	{
		// wizard help system gets item of current pannel 
		// navigating the tabs does not load  help of next pannel.
		private void HelpReq( object sender, System.Windows.Forms.HelpEventArgs e )
		{
			// A null SelectedTab or a failing help call lands in the empty catch; the finally
			// still sets Handled, so the request never passes on to parent controls.
			try
			{
				// Any tab name not listed below leaves topic at 0, which is still passed to
				// ShowHelpTopic.
				int topic = 0;
				// Matching is by the page's designer Name, not its caption, so renaming a page
				// drops it to topic 0.
				switch ( tabControl.SelectedTab.Name )
				{
					case "pageLineStyle":			topic = (int)EHelp.ChartFormatSeriesLineStyle; break;	 
					case "pageVarColor":			topic = (int)EHelp.ChartFormatSeriesVariableColors; break;
					case "pageMarkerStyle":			topic = (int)EHelp.ChartFormatMarkerStyle; break;
					case "pageAreaStyle":			topic = (int)EHelp.ChartFormatBubbleStyle; break;
					case "pageOperationStyle":		topic = (int)EHelp.ChartFormatOperationStyle; break;
					case "pageSeriesLineStyle":		topic = (int)EHelp.ChartFormatConnectionStyle; break;
					case "pageDataLabelStyle":		topic = (int)EHelp.ChartFormatDataLabelStyle; break;
					case "pageFill":				topic = (int)EHelp.ChartFormatAreaStyle; break;
					case "pageErrorBarStyle":		topic = (int)EHelp.ChartFormatErrorBarStyle; break;
					case "pageInvNegative":			topic = (int)EHelp.ChartFormatInvertNegative; break;
					case "pageData":				topic = (int)EHelp.ChartFormatDataTable; break;
					case "pageSeriesTrendlines":	topic = (int)EHelp.ChartFormatTrendline; break;
					case "pageSeriesGapWidth":		topic = (int)EHelp.ChartFormatSeriesGapWidth; break;
					// The regression page shares the error bar topic with pageErrorBarStyle.
					case "pageRegression":			topic = (int)EHelp.ChartFormatErrorBarStyle; break;
				}
				SessionUI.ShowHelpTopic( this, topic );
			}
			catch{} // protected against invalid contexts that throw unhanded exception
			finally{ e.Handled = true; }
		}

		private void FormatSeries_Load( object sender, System.EventArgs e )
		{
		}
	}
}
