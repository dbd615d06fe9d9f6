/*
 * A task-pane view for formatting a chart's segments, series and bars, in three accordion
 * sections. A presenter pushes values in through the properties and learns of user edits through
 * the events. The shared updating flag decides whether control events reach listeners: it is set
 * in the constructor, between BeginUpdate and EndUpdate, by the SeriesFontMultiselect setter, and
 * briefly inside handlers that change an auto box programmatically. Series marker and line values
 * are also kept in fields, with marker size stored in HiMetrics and shown in pixels. Font edits
 * are written straight into the FontMultiselect object, so a non-null one must be assigned before
 * the user touches the font controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Wizard2004.TaskPane;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Wizard2004.WizardUITypes.TaskPane.Segment
{
	/// <summary>
	/// SegmentFormat view class
	/// </summary>
	public partial class _FormatSegment2 : UserControl, IFormatSegmentView, IPresentationViewBase
	{
		/// <summary>
		/// While true, every control handler below returns without raising its event, so
		/// programmatic changes are not reported back as user edits.
		/// </summary>
		protected   bool						updating = false;

		/// <summary>
		/// Kept separately from uxGroupMarker.Visible, which in WinForms also reads false while a
		/// parent is hidden; CalculateSeriesControlSize relies on this stored value.
		/// </summary>
		private     bool                    seriesMarkerStyleIsVisible = false;
		private		bool					seriesLineStyleIsVisible = false;

		/// <summary>
		/// Last chosen marker style; SetMarkerWeightValue uses it to decide whether the size editor
		/// is enabled.
		/// </summary>
		private     MarkerStyleEnum         markerType;
		/// <summary>
		/// Marker size in HiMetrics; the spin editor shows it converted to pixels.
		/// </summary>
		private     float					markerSize = 10.0F;
		private		System.Drawing.Drawing2D.DashStyle seriesLineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		/// <summary>
		/// Copied into the width editor as is by SetSeriesLineWeightValue, and replaced by the
		/// editor's value when the user changes it.
		/// </summary>
		private		float					seriesLineWeight = 105.84F; // 3
		/// <summary>
		/// Family name resolved by the SeriesFontMultiselect setter; SelectedWesternFontFamily
		/// returns it when the chosen list entry carries the '?' marker.
		/// </summary>
		protected   string					initialWesternFontFamily = "";
        protected   string					initialAsianFontFamily = "";
		/// <summary>
		/// The object handed in by the presenter; the font handlers write into it directly rather
		/// than into a copy.
		/// </summary>
		protected   FontMultiselect			font = null;

		public _FormatSegment2()
		{
			// Must run first, because every step below uses controls it creates.
			InitializeComponent();
			
			// Filling the lists and setting the initial auto boxes would otherwise raise change
			// events during construction.
			updating = true;

			uxSeriesLatinFont.Properties.Items.Clear();
			uxSeriesAsianFont.Properties.Items.Clear();
            uxSeriesLatinFont.Properties.Appearance.BackColor = Color.Empty;
			uxSeriesAsianFont.Properties.Appearance.BackColor = Color.Empty;
			// The control's Graphics is passed to the font enumerators and disposed by the using
			// block.
			using (Graphics g = this.CreateGraphics())
			{
				uxSeriesLatinFont.Properties.Items.AddRange(FontEnumerator.GetAnsiFonts(g).ToArray());
				uxSeriesAsianFont.Properties.Items.AddRange(FontEnumerator.GetAsianFonts(g).ToArray());
			}
			InitializeSeriesMarkers();
			InitializeSeriesLine();
			updating = false;
		}

		/// <summary>
		/// One flag, not a counter: a single EndUpdate clears it however many BeginUpdate calls
		/// came before.
		/// </summary>
		public void BeginUpdate()
		{
			this.updating = true;
		}
		public void EndUpdate()
		{
			this.updating = false;
		}
		#region IPresentationViewBase Members
		[ViewLayout]
		public bool SegmentGroupIsVisible
		{
			// The segment section is the itemSegment accordion element, which holds
			// containerSegments.
			get { return itemSegment.Visible; }
			set { itemSegment.Visible = value; }
		}

		[ViewLayout]
		public string SegmentGroupText
		{
			get { return itemSegment.Text; }
			// A null caption is stored as an empty string.
			set { itemSegment.Text = value == null ? string.Empty : value; }
		}

		[ViewLayout]
		public bool SegmentGroupIsExpanded
		{
			get { return this.itemSegment.Expanded; }
			set { this.itemSegment.Expanded = value; }
		}

		#endregion

		#region IFormatSegmentView Members

		public WizColor SegmentColor
		{
			get { return this.uxSegmentColor.Color; }
			set { this.uxSegmentColor.Color = value; }
		}

		public bool SegmentColorIsAuto
		{
			get { return this.uxAutoSegmentColor.Checked; }
			// Setting Checked raises CheckedChanged, so outside BeginUpdate/EndUpdate this setter
			// also raises SegmentColorIsAutoChanged.
			set { this.uxAutoSegmentColor.Checked = value; }
		}

		/// <summary>
		/// Write-only; the border editor's current style cannot be read back through the view.
		/// </summary>
		public AreaStyleMuliselect SegmentBorderAreaStyle { 
			set { this.uxSegmentBorder.AreaStyle = value; }
		}

		public bool SegmentBorderIsAuto
		{
			get { return this.uxAutoSegmentBorder.Checked; }
			set { this.uxAutoSegmentBorder.Checked = value; }
		}

		public WizColor SegmentPatternForeColor
		{
			get { return this.uxSegmentPattern.PatternForeColor; }
			set { this.uxSegmentPattern.PatternForeColor = value; }
		}

		public PatternStyle SegmentPattern
		{
			get { return this.uxSegmentPattern.Pattern; }
			set { this.uxSegmentPattern.Pattern = value; }
		}

		public bool SegmentPatternIsAuto
		{
			get { return this.uxAutoPatternSegment.Checked; }
			set { this.uxAutoPatternSegment.Checked = value; }
		}

		#region SeriesSection
		[ViewLayout]
		public bool SeriesGroupIsVisible
		{
			get { return itemSeries.Visible; }
			set { itemSeries.Visible = value; }
		}

		[ViewLayout]
		public bool SeriesGroupIsExpanded
		{
			get { return this.itemSeries.Expanded; }
			set { this.itemSeries.Expanded = value; }
		}

		[ViewLayout]
		public string SeriesGroupText
		{
			get { return itemSeries.Text; }
			set { itemSeries.Text = value == null ? string.Empty : value; }
		}

		public WizColor SeriesColor
		{
			get { return uxSeriesColor.Color; }
			// Besides the colour box, this recolours the line style and marker previews so they
			// match the series; a null colour draws them in black.
			set 
			{ 
				uxSeriesColor.Color = value;
				uxSeriesLineStyle.SetLineColor(value != null ? value.Color : Color.Black);
				uxSeriesMarkerStyle.SetMarkerColor(value != null ? value : new WizColor(Color.Black));
			} 
		}

		public bool SeriesColorIsAuto
		{
			get { return this.uxAutoSeriesColor.Checked; }
			set { this.uxAutoSeriesColor.Checked = value; }
		}

		public AreaStyleMuliselect SeriesBorderStyle
		{
			set { this.uxSeriesBorder.AreaStyle = value; }
		}

		public bool SeriesBorderIsVisible
		{
			get { return this.uxSeriesBorder.Visible; }
			// The border row's editor, auto box and label are shown or hidden together.
			set { 
					this.uxSeriesBorder.Visible = value; 
					this.uxAutoBorder.Visible = value; 
					this.labelSeriesBorder.Visible = value;
				}
		}

		public bool SeriesBorderIsAuto
		{
			get { return this.uxAutoBorder.Checked; }
			set { this.uxAutoBorder.Checked = value; }
		}

		public WizColor SeriesPatternForeColor
		{
			get { return this.uxSeriesPattern.PatternForeColor; }
			set { this.uxSeriesPattern.PatternForeColor = value; }
		}

		public PatternStyle SeriesPattern
		{
			get { return this.uxSeriesPattern.Pattern; }
			set { this.uxSeriesPattern.Pattern = value; }
		}

		public bool SeriesPatternIsVisible
		{
			get { return this.uxSeriesPattern.Visible; }
			// The pattern row's label, editor and auto box are shown or hidden together.
			set { 
					this.labelPattern.Visible = value;
					this.uxSeriesPattern.Visible = value; 
					this.uxAutoSeriesPattern.Visible = value; 
				}
		}

		public bool SeriesPatternIsAuto
		{
			get { return this.uxAutoSeriesPattern.Checked; }
			set { this.uxAutoSeriesPattern.Checked = value; }
		}

		public bool SeriesMarkerStyleIsVisible 
		{
			get { return this.seriesMarkerStyleIsVisible; }
			// The stored flag is what the getter and CalculateSeriesControlSize read.
			set { 
					this.uxGroupMarker.Visible = value; 
					this.seriesMarkerStyleIsVisible = value;
				}
		}

		public bool SeriesLineStyleIsVisible 
		{
			get { return this.seriesLineStyleIsVisible; }
			set { 
					this.uxGroupLineStyle.Visible = value; 
					this.seriesLineStyleIsVisible = value;
				}
		}
		#endregion

		#region BarSection
		[ViewLayout]
		public bool BarGroupIsVisible
		{
			get { return itemBar.Visible; }
			set { itemBar.Visible = value; }
		}

		[ViewLayout]
		public bool BarGroupIsExpanded
		{
			get { return itemBar.Expanded; }
			set { itemBar.Expanded = value; }
		}

		[ViewLayout]
		public string BarGroupText
		{
			get { return itemBar.Text; }
			set { itemBar.Text = value == null ? string.Empty : value; }
		}

		public WizColor BarColor
		{
			get { return this.uxBarColor.Color; }
			set { this.uxBarColor.Color = value; }
		}

		public PatternStyle BarPattern
		{
			get { return this.uxBarPattern.Pattern; }
			set { this.uxBarPattern.Pattern = value; }
		}

		public WizColor BarPatternForeColor
		{
			get { return this.uxBarPattern.PatternForeColor; }
			set { this.uxBarPattern.PatternForeColor = value; }
		}

		public bool BarColorIsAuto
		{
			get { return this.uxAutoBarColor.Checked; }
			set { this.uxAutoBarColor.Checked = value; }
		}

		public bool BarPatternIsAuto
		{
			get { return this.uxAutoBarPattern.Checked; }
			set { this.uxAutoBarPattern.Checked = value; }
		}
		#endregion

		#region EventHandlers
		public event EventHandler<System.EventArgs> SeriesMarkerStyleChanged;
		public event EventHandler<System.EventArgs> SeriesMarkerSizeChanged;
		public event EventHandler<System.EventArgs> SeriesMarkerIsAutoChanged;

		/// <summary>
		/// Unlike the pass-through handlers further down, these helpers send this view as sender
		/// with a fresh EventArgs.
		/// </summary>
		protected void OnSeriesMarkerStyleChanged()
		{
			if (SeriesMarkerStyleChanged != null)
				SeriesMarkerStyleChanged(this, new EventArgs());
		}
		protected void OnSeriesMarkerSizeChanged()
		{
			if (SeriesMarkerSizeChanged != null)
				SeriesMarkerSizeChanged(this, new EventArgs());
		}
		protected void OnSeriesMarkerIsAutoChanged()
		{
			if (SeriesMarkerIsAutoChanged != null)
				SeriesMarkerIsAutoChanged(this, new EventArgs());
		}
		#endregion

		/// <summary>
		/// Starts marker style as auto, fills the marker list with a black preview and shows the
		/// standard size for the current markerType.
		/// </summary>
		protected void InitializeSeriesMarkers()
		{
			uxSeriesMarkerIsAuto.Checked = true;
			uxSeriesMarkerStyle.Initialize(Wizard2004.MarkerStyle.WizardMarkers.SortedItemList, new WizColor(Color.Black));
			SetMarkerWeightValue(true);
		}
		/// <summary>
		/// With no markers the size editor is disabled and set to its minimum of 1. Otherwise, with
		/// reset, the standard size for the style is converted from HiMetrics to pixels and
		/// markerSize is recomputed from that pixel value so field and display agree; without reset
		/// the stored markerSize is converted and shown.
		/// </summary>
		private void SetMarkerWeightValue(bool reset)
		{
			if (markerType == MarkerStyleEnum.nomarkers)
			{
				uxSeriesMarkerSize.Enabled = false;
				uxSeriesMarkerSize.Value = uxSeriesMarkerSize.Properties.MinValue;
			}
			else
			{
				uxSeriesMarkerSize.Enabled = true;
				decimal val;
				if (reset)
				{
					val = (decimal)Conv.HiMetricsToPixel(MarkerStyle.GetStandardMarkerSize(markerType));
					markerSize = Conv.ToHiMetrics((float)val);
				}
				else
				{
					val = (decimal)Conv.HiMetricsToPixel(markerSize);
				}
				// The designer limits this spin editor to 1 through 100 and displays one decimal.
				uxSeriesMarkerSize.Value = val;
			}
		}
		/// <summary>
		/// Resets the size to the new style's standard and clears the auto box under updating, so
		/// neither the size handler nor the auto handler fires; only SeriesMarkerStyleChanged is
		/// raised, once.
		/// </summary>
		private void uxSeriesMarkerStyle_EditValueChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			this.markerType = (MarkerStyleEnum)this.uxSeriesMarkerStyle.SelectedItem;

			updating = true;
			SetMarkerWeightValue(true);
			uxSeriesMarkerIsAuto.Checked = false;
			updating = false;
			OnSeriesMarkerStyleChanged();

		}

		/// <summary>
		/// The spin value is in pixels, so it is converted back to HiMetrics before being stored.
		/// </summary>
		private void uxSeriesMarkerSize_EditValueChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			updating = true;
			markerSize = Conv.ToHiMetrics((float)this.uxSeriesMarkerSize.Value);
			// Changing the size by hand ends auto mode; updating stops the auto box from raising
			// its own event.
			uxSeriesMarkerIsAuto.Checked = false;
			updating = false;

			OnSeriesMarkerSizeChanged();
		}

		/// <summary>
		/// Only reports the change; the stored style and size are left as they are.
		/// </summary>
		private void uxAutoSeriesMarkerStyle_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			OnSeriesMarkerIsAutoChanged();
		}

		public MarkerStyleEnum? SeriesMarkerStyle
		{
			get { return markerType; }
			set
			{
				// A null value clears the list selection, while markerType falls back to
				// MarkerStyle.SquareMarker, so the getter never returns null.
				uxSeriesMarkerStyle.SelectedItem = value;
				this.markerType = value ?? MarkerStyle.SquareMarker;
			}
		}
		public float? SeriesMarkerSize
		{
			get { return markerSize; }
			set 
			{
				// Null blanks the editor and leaves markerSize unchanged; a value is stored and
				// then displayed through SetMarkerWeightValue without reset.
				if (value == null)
				{
					uxSeriesMarkerSize.EditValue = null;
				}
				else
				{
					markerSize = (float)value;
					SetMarkerWeightValue(false);
				}
			}
		}
		public bool? SeriesMarkerIsAuto
		{
			get { return uxSeriesMarkerIsAuto.Checked; }
			// Null is treated as auto.
			set { uxSeriesMarkerIsAuto.Checked = value ?? true; }
		}
		#endregion

		#region UI

		#region SeriesLine
		#region SeriesLineEventHandlers
		public event EventHandler<System.EventArgs> SeriesLineStyleChanged;
		public event EventHandler<System.EventArgs> SeriesLineWidthChanged;
		public event EventHandler<System.EventArgs> SeriesLineIsAutoChanged;

		protected void OnSeriesLineStyleChanged()
		{
			if (SeriesLineStyleChanged != null)
				SeriesLineStyleChanged(this, new EventArgs());
		}
		protected void OnSeriesLineWidthChanged()
		{
			if (SeriesLineWidthChanged != null)
				SeriesLineWidthChanged(this, new EventArgs());
		}
		protected void OnSeriesLineAutoChecked()
		{
			if (SeriesLineIsAutoChanged != null)
				SeriesLineIsAutoChanged(this, new EventArgs());
		}
		#endregion

		/// <summary>
		/// Starts line style as auto, fills the style list in the field colour and loads
		/// seriesLineWeight into the width editor.
		/// </summary>
		public void InitializeSeriesLine()
		{
			uxAutoSeriesLineStyle.Checked = true;
			uxSeriesLineStyle.Initialize(LineStyle.WizardLines.SortedItemList, WizColor.FieldColor.Color, 3);
			SetSeriesLineWeightValue(true);
		}
		/// <summary>
		/// Enables the width editor and copies seriesLineWeight into it; the designer limits the
		/// editor to 0.25 through 50 in steps of 0.25.
		/// </summary>
		private void SetSeriesLineWeightValue(bool reset)
		{
			uxSeriesLineWidth.Enabled = true;
			decimal val;
			val = Convert.ToDecimal(seriesLineWeight);
			uxSeriesLineWidth.Value = val;
		}
		/// <summary>
		/// Stores the chosen dash style, rewrites the width and clears the auto box under updating,
		/// then raises SeriesLineStyleChanged once.
		/// </summary>
		private void uxSeriesLineStyle_EditValueChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			this.seriesLineDashStyle = (DashStyle)this.uxSeriesLineStyle.SelectedItem;

			updating = true;
			SetSeriesLineWeightValue(true);
			uxAutoSeriesLineStyle.Checked = false;
			updating = false;
			OnSeriesLineStyleChanged();
		}

		private void uxAutoSeriesLineStyle_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			OnSeriesLineAutoChecked();
		}

		/// <summary>
		/// Changing the width by hand ends auto mode; updating keeps the auto box from raising
		/// SeriesLineIsAutoChanged as well.
		/// </summary>
		private void uxSeriesLineWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			updating = true;
			seriesLineWeight = (float)this.uxSeriesLineWidth.Value;
			uxAutoSeriesLineStyle.Checked = false;
			updating = false;

			OnSeriesLineWidthChanged();
		}

		public bool? SeriesLineIsAuto
		{
			get { return uxAutoSeriesLineStyle.Checked; }
			// Null is treated as auto.
			set { uxAutoSeriesLineStyle.Checked = value ?? true; }
		}
		public DashStyle? SeriesLineDashStyle
		{
			get { return seriesLineDashStyle; }
			set
			{
				// Only the list selection is set here; seriesLineDashStyle changes only when
				// uxSeriesLineStyle_EditValueChanged runs, and that handler returns early while
				// updating is true.
				uxSeriesLineStyle.SelectedItem = value;
			}
		}
		public float? SeriesLineWidth
		{
			get { return seriesLineWeight; }
			set 
			{
				// Null blanks the editor and keeps seriesLineWeight unchanged.
				if (value == null)
				{
					uxSeriesLineWidth.EditValue = null;
				}
				else
				{
					seriesLineWeight = (float)value;
					SetSeriesLineWeightValue(false);
				}
			}
		}
		#endregion

		#region SeriesFont
		public event EventHandler<System.EventArgs> SeriesFontChanged;

		protected void OnSeriesFontChanged()
		{
			// The updating check is repeated here as well as in each handler.
			if (SeriesFontChanged != null && !updating)
				SeriesFontChanged(this, new EventArgs());
		}

		/// <summary>
		/// Shows or hides the Asian font row's editor, auto box and label together.
		/// </summary>
		protected bool EnableAsianFont
		{
			set
			{
				this.uxSeriesAsianFont.Visible = value;
				this.uxAutoSeriesFontAsian.Visible = value;
				this.labelAsian.Visible = value;
			}
		}
		protected string DefaultWesternFontName { get; set; }
		protected string DefaultAsianFontName { get; set; }

		protected string SelectedWesternFontFamily
		{
			get 
			{
				// Returns null when nothing in the list is selected.
				if (this.uxSeriesLatinFont.SelectedIndex == -1)
					return null;

				string fontFamily = (string)this.uxSeriesLatinFont.EditValue;
				// An entry ending in '?' stands for an uninstalled family added by
				// SetDefaultFonts, so the initial name is returned without the marker; for
				// example, an initial family Foo that is not installed appears as Foo? and yields
				// Foo.
				return fontFamily.IndexOf('?') == -1 ? Localization.GetAnsiFontName(fontFamily) : initialWesternFontFamily;
			}
		}

		protected string SelectedAsianFontFamily
		{
			get 
			{
				if (this.uxSeriesAsianFont.SelectedIndex == -1)
					return null;
				
				string fontFamily = (string)this.uxSeriesAsianFont.EditValue;
				// Same mapping as the western case, including the call to
				// Localization.GetAnsiFontName.
				return fontFamily.IndexOf('?') == -1 ? Localization.GetAnsiFontName(fontFamily) : initialAsianFontFamily;
			}
		}

		/// <summary>
		/// The whole load runs under updating, so setting colours, checks and font names raises no
		/// events.
		/// </summary>
		public FontMultiselect SeriesFontMultiselect
		{
			get { return font; }
			set
			{
				updating = true;
				font = value;
				if (font == null) 
					return;

				DefaultWesternFontName = font.DefaultWesternFontName;
				DefaultAsianFontName = font.DefaultAsianFontName;
				this.EnableAsianFont = font.EnableAsianFont;

				this.uxSeriesFontColor.Color = font.Color;
				this.SetStylesUIState();
				// Style flags that are null become unchecked.
				this.uxSeriesFontBold.Checked = font.Bold ?? false;
				this.uxSeriesFontItalic.Checked = font.Italic ?? false;
				this.uxSeriesFontUnderline.Checked = font.Underline ?? false;
				// When the western font is auto, an empty name falls back to
				// DefaultWesternFontName; otherwise an empty name stays empty. For example, auto
				// true with name "" gives DefaultWesternFontName, and auto false with name ""
				// gives "".
				this.initialWesternFontFamily = (font.WesternFontIsAuto.HasValue && font.WesternFontIsAuto.Value) ? (string.IsNullOrEmpty(font.WesternFontName) ? DefaultWesternFontName : font.WesternFontName) : (string.IsNullOrEmpty(font.WesternFontName) ? string.Empty : font.WesternFontName);
				this.initialAsianFontFamily = (font.AsianFontIsAuto.HasValue && font.AsianFontIsAuto.Value) ? (string.IsNullOrEmpty(font.AsianFontName) ? DefaultAsianFontName : font.AsianFontName) : (string.IsNullOrEmpty(font.AsianFontName) ? string.Empty : font.AsianFontName);
				// Must follow the two initial names above, since SetDefaultFonts reads them.
				SetDefaultFonts();
				this.uxAutoSeriesFontLatin.Checked = font.WesternFontIsAuto ?? false;
				this.uxAutoSeriesFontAsian.Checked = font.AsianFontIsAuto ?? false;
				updating = false;
			}
		}

        /// <summary>
        /// The colour auto box is checked only when ColorIsAuto is true; null and false both leave
        /// it unchecked.
        /// </summary>
        private void SetStylesUIState()
        {
            this.uxAutoSeriesFontColor.Checked = Boolean.Equals(font.ColorIsAuto, true);
        }

        /// <summary>
        /// For each script: an empty initial name selects an empty value; an installed family
        /// selects its localized name; an uninstalled one is added to the list with a '?' suffix
        /// and selected.
        /// </summary>
        private void SetDefaultFonts()
		{
			bool familyFound = false;
			bool familyFoundAsian = false;
			string tempFamilyName;
			if (initialWesternFontFamily.Length == 0)
			{
				familyFound = false;
				tempFamilyName = initialWesternFontFamily;
			}
			else
			{
				familyFound = FontFamilySubstitution.IsFontFamilyInstalled(initialWesternFontFamily);
				if (familyFound)
					tempFamilyName = Localization.GetLocalizedFontName(initialWesternFontFamily);
				else
				{
					tempFamilyName = initialWesternFontFamily + "?";
					// Items added here stay in the list across later font loads.
					this.uxSeriesLatinFont.Properties.Items.Add(tempFamilyName);
				}
			}

			string tempFamilyNameAsian;
			if (initialAsianFontFamily.Length == 0)
			{
				familyFoundAsian = false;
				tempFamilyNameAsian = initialAsianFontFamily;
			}
			else
			{
				familyFoundAsian = FontFamilySubstitution.IsFontFamilyInstalled(initialAsianFontFamily);
				if (familyFoundAsian)
					tempFamilyNameAsian = Localization.GetLocalizedFontName(initialAsianFontFamily);
				else
				{
					tempFamilyNameAsian = initialAsianFontFamily + "?";
					this.uxSeriesAsianFont.Properties.Items.Add(tempFamilyNameAsian);
				}
			}

			uxSeriesLatinFont.EditValue = tempFamilyName;
			uxSeriesAsianFont.EditValue = tempFamilyNameAsian;

			// Bold, italic and underline are only re-enabled when both families are installed, and
			// each style must exist in both; otherwise their enabled state is left as it was.
			if (familyFound && familyFoundAsian)
			{
				FontFamily tempFontFamily = new FontFamily(this.initialWesternFontFamily);
				FontFamily tempFontFamilyAsian = new FontFamily(this.initialAsianFontFamily);

				this.uxSeriesFontItalic.Enabled = tempFontFamily.IsStyleAvailable(FontStyle.Italic) && tempFontFamilyAsian.IsStyleAvailable(FontStyle.Italic);
				this.uxSeriesFontBold.Enabled = tempFontFamily.IsStyleAvailable(FontStyle.Bold) && tempFontFamilyAsian.IsStyleAvailable(FontStyle.Bold);
				this.uxSeriesFontUnderline.Enabled = tempFontFamily.IsStyleAvailable(FontStyle.Underline) && tempFontFamilyAsian.IsStyleAvailable(FontStyle.Underline);
			}
		}

		private void uxSeriesLatinFont_EditValueChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			// Proceeds only when a family is selected; the auto box is cleared under updating so
			// its handler does not overwrite the font again.
			if (this.SelectedWesternFontFamily != null && this.SelectedWesternFontFamily.IndexOf("?") == -1)
			{
				updating = true;
				uxAutoSeriesFontLatin.Checked = false;
				updating = false;
			
				font.WesternFontName = this.SelectedWesternFontFamily;
				font.WesternFontIsAuto = false;
				OnSeriesFontChanged();
			}
		}

		private void uxSeriesAsianFont_EditValueChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			if (this.SelectedAsianFontFamily != null && this.SelectedAsianFontFamily.IndexOf("?") == -1)
			{
				updating = true;
				uxAutoSeriesFontAsian.Checked = false;
				updating = false;

				font.AsianFontName = this.SelectedAsianFontFamily;
				font.AsianFontIsAuto = false ;
				OnSeriesFontChanged();
			}
		}

		/// <summary>
		/// Clears the colour auto box silently, writes the colour with ColorIsAuto false into the
		/// font, and then SetStylesUIState leaves the box unchecked, which is already its state, so
		/// no further event follows.
		/// </summary>
		private void uxSeriesFontColor_ValueChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			updating = true;
			this.uxAutoSeriesFontColor.Checked = false;
			updating = false;
			font.Color = this.uxSeriesFontColor.Color;
			font.ColorIsAuto = false;
			SetStylesUIState();
			OnSeriesFontChanged();
		}

		/// <summary>
		/// The chosen state goes straight into the font object; SetStylesUIState re-syncs the
		/// colour auto box from the font before listeners are told.
		/// </summary>
		private void uxSeriesFontBold_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			font.Bold = this.uxSeriesFontBold.Checked;
			SetStylesUIState();
			OnSeriesFontChanged();

		}

		private void uxSeriesFontItalic_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			font.Italic = this.uxSeriesFontItalic.Checked;
			SetStylesUIState();
			OnSeriesFontChanged();

		}

		private void uxSeriesFontUnderline_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			font.Underline = this.uxSeriesFontUnderline.Checked;
			SetStylesUIState();
			OnSeriesFontChanged();

		}

		private void uxAutoSeriesFontLatin_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			// Checking shows the localized default name without re-entering the list handler and
			// sets the font to auto with no name.
			if (this.uxAutoSeriesFontLatin.Checked == true)
			{
				updating = true;
				this.uxSeriesLatinFont.EditValue = Localization.GetLocalizedFontName(DefaultWesternFontName);
				updating = false;

				font.WesternFontName = null;
				font.WesternFontIsAuto = true;
				OnSeriesFontChanged();
			}
			else
			{
				font.WesternFontName = this.SelectedWesternFontFamily;
				font.WesternFontIsAuto = false;
			}
			 
		}

		private void uxAutoSeriesFontAsian_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			// Same behaviour as the western auto box, using DefaultAsianFontName and the Asian
			// list.
			if (this.uxAutoSeriesFontAsian.Checked == true)
			{
				updating = true;
				this.uxSeriesAsianFont.EditValue = Localization.GetLocalizedFontName(DefaultAsianFontName);
				updating = false;

				font.AsianFontName = null;
				font.AsianFontIsAuto = true;
				OnSeriesFontChanged();
			}
			else
			{
				font.AsianFontName = this.SelectedAsianFontFamily;
				font.AsianFontIsAuto = false;
			}
		}

		private void uxAutoSeriesFontColor_CheckedChanged(object sender, System.EventArgs e)
		{
			if (updating)
				return;

			// Only checking acts: the colour box is blanked and the font colour set to auto.
			// Unchecking changes nothing in the font.
			if (this.uxAutoSeriesFontColor.Checked == true)
			{
				updating = true;
				this.uxSeriesFontColor.Color = null;
				updating = false;

				font.Color = null;
				font.ColorIsAuto = true;
				OnSeriesFontChanged();
			}
		}
		#endregion
		#endregion

		#region Event handlers
		public event EventHandler<System.EventArgs> SegmentColorChanged;
		public event EventHandler<System.EventArgs> SegmentColorIsAutoChanged;
		public event EventHandler<System.EventArgs> SegmentBorderChanged;
		public event EventHandler<System.EventArgs> SegmentBorderIsAutoChanged;
		public event EventHandler<System.EventArgs> SegmentPatternChanged;
		public event EventHandler<System.EventArgs> SegmentPatternIsAutoChanged;

		public event EventHandler<System.EventArgs> SeriesColorChanged;
		public event EventHandler<System.EventArgs> SeriesColorIsAutoChanged;
		public event EventHandler<System.EventArgs> SeriesPatternChanged;
		public event EventHandler<System.EventArgs> SeriesPatternIsAutoChanged;
		public event EventHandler<System.EventArgs> SeriesBorderChanged;
		public event EventHandler<System.EventArgs> SeriesBorderIsAutoChanged;
		public event EventHandler<System.EventArgs> BarColorChanged;
		public event EventHandler<System.EventArgs> BarColorIsAutoChanged;
		public event EventHandler<System.EventArgs> BarPatternChanged;
		public event EventHandler<System.EventArgs> BarPatternIsAutoChanged;
		public event EventHandler<System.EventArgs> ValueChanged;

		/// <summary>
		/// Relays the original sender and arguments to ValueChanged unless updating.
		/// </summary>
		private void EditValueChanged(object sender, System.EventArgs e)
		{
			if (!updating && ValueChanged != null)
				this.ValueChanged(sender, e);
		}

		#region Segment

		/// <summary>
		/// These pass-through handlers forward the inner control as sender, not this view.
		/// </summary>
		private void uxSegmentColor_ValueChanged(object sender, System.EventArgs e)
		{
			if (!updating && SegmentColorChanged != null)
				SegmentColorChanged(sender, e);
		}

		private void uxAutoSegmentColor_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!updating && SegmentColorIsAutoChanged != null)
				SegmentColorIsAutoChanged(sender, e);
		}

		private void uxSegmentBorder_ValueChanged(object sender, System.EventArgs e)
		{
			if (!updating && SegmentBorderChanged != null)
				SegmentBorderChanged(sender, e);
		}

		private void uxAutoSegmentBorder_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!updating && SegmentBorderIsAutoChanged != null)
				SegmentBorderIsAutoChanged(sender, e);
		}

		private void uxSegmentPattern_ValueChanged(object sender, System.EventArgs e)
		{
			if (!updating && SegmentPatternChanged != null)
				SegmentPatternChanged(sender, e);
		}

		private void uxAutoSegmentPattern_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!updating && SegmentPatternIsAutoChanged != null)
				SegmentPatternIsAutoChanged(sender, e);
		}
		#endregion
		#region Series
		#region SeriesColor

		private void uxSeriesColor_ValueChanged(object sender, System.EventArgs e)
		{
			if (!updating && SeriesColorChanged != null)
				SeriesColorChanged(sender, e);
		}

		private void uxAutoSeriesColor_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!updating && SeriesColorIsAutoChanged != null)
				SeriesColorIsAutoChanged(sender, e);
		}

		#endregion

		#region SeriesPattern

		private void uxSeriesPattern_ValueChanged(object sender, System.EventArgs e)
		{
			if (!updating && SeriesPatternChanged != null)
				SeriesPatternChanged(sender, e);
		}

		private void uxAutoSeriesPattern_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!updating && SeriesPatternIsAutoChanged != null)
				SeriesPatternIsAutoChanged(sender, e);
		}

		#endregion

		#region SeriesBorder

		private void uxSeriesBorder_ValueChanged(object sender, System.EventArgs e)
		{
			if (!updating && SeriesBorderChanged != null)
				SeriesBorderChanged(sender, e);
		}

		private void uxAutoBorder_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!updating && SeriesBorderIsAutoChanged != null)
				SeriesBorderIsAutoChanged(sender, e);
		}

		#endregion

		#endregion

		#region Bar
		/// <summary>
		/// Same suppression rule as the other pass-throughs, written with null-conditional invoke.
		/// </summary>
		private void uxBarColor_ValueChanged(object sender, System.EventArgs e)
		{
			if (! updating)
				BarColorChanged?.Invoke(sender, e);
		}

		private void uxBarPattern_ValueChanged(object sender, System.EventArgs e)
		{
			if (!updating)
				BarPatternChanged?.Invoke(sender, e);
		}

		private void uxAutoBarColor_CheckedChanged(object sender, System.EventArgs e)
		{
			if (! updating)
				BarColorIsAutoChanged?.Invoke(sender, e);
		}

		private void uxAutoBarPattern_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!updating)
				BarPatternIsAutoChanged?.Invoke(sender, e);
		}
		#endregion
		#endregion
		
		/// <summary>
		/// The series section height is the sum of the colour table, the font group and whichever
		/// line and marker groups are flagged visible. For example, with heights 80, 60 and 120 for
		/// colour, line and font, line visible and marker hidden, the total is 80 + 60 + 0 + 120 =
		/// 260; the width is kept.
		/// </summary>
		public void CalculateSeriesControlSize()
		{
			int colorlayoutHeight = this.uxSeriesColorLayout.Size.Height;
            int linestyleGroupHeight = (this.SeriesLineStyleIsVisible == true) ? this.uxGroupLineStyle.Size.Height : 0; 
			int markerGroupHeight = (this.SeriesMarkerStyleIsVisible == true) ? this.uxGroupMarker.Size.Height : 0;
			int fontGroupHeight = this.uxGroupSeriesFont.Size.Height; 
			int totalHeight = colorlayoutHeight + linestyleGroupHeight + markerGroupHeight + fontGroupHeight;

			this.containerSeries.Size = new System.Drawing.Size(this.containerSeries.Size.Width, totalHeight);

			this.Invalidate();
		}
	}
}
