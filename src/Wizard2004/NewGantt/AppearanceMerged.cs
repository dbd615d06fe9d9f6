/*
 * Combines the appearance and label formatting of several selected chart items into one set of
 * values, so that a setting shared by all items shows its value and a mixed setting shows null.
 * Merge sends the first item to FirstMerge, which copies its values, and each later item to
 * NextMerge, which clears a stored value when the item disagrees; once a comparison clears a
 * value, later comparisons leave it null. Labels found on an item go through the IWizLabel
 * overloads, which keep their own first/next state in labelMerged. The custom flags that NextMerge
 * updates work the other way: once any item turns one on, it stays on.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Wizard2004;
using System.Diagnostics;

namespace NewGantt
{
	/// <summary>
	/// Setters are protected, so callers read the merged result and feed items in only through
	/// Merge.
	/// </summary>
	public class AppearanceMerged
	{
		/// <summary>
		/// Each nullable value property holds the setting common to the merged items, or null when
		/// they differ or no item supplied it. Each bool Custom companion records whether a merged
		/// item had that setting customised.
		/// </summary>
		float? fontSize = null;
		public float? FontSize { get { return fontSize; } protected set { fontSize = value; } }

		bool fontSizeIsCustom = false;
		public bool FontSizeIsCustom { get { return fontSizeIsCustom; } protected set { fontSizeIsCustom = value; } }

		WizColor backColor = null;
		public WizColor BackColor { get { return backColor; } protected set { backColor = value; } }

		bool backColorIsCustom = false;
		public bool BackColorIsCustom { get { return backColorIsCustom; } protected set { backColorIsCustom = value; } }

		float? transparency = null;
		public float? Transparency { get { return transparency; } protected set { transparency = value; } }

		bool transparencyIsCustom = false;
		public bool TransparencyIsCustom { get { return transparencyIsCustom; } protected set { transparencyIsCustom = value; } }

		WizColor borderColor = null;
		public WizColor BorderColor { get { return borderColor; } protected set { borderColor = value; } }

		bool isBorderColorCustom = false;
		public bool IsBorderColorCustom { get { return isBorderColorCustom; } protected set { isBorderColorCustom = value; } }

		BorderDashStyle? borderDashStyle = null;
		public BorderDashStyle? BorderDashStyle { get { return borderDashStyle; } protected set { borderDashStyle = value; } }

		bool isBorderStyleCustom = false;
		public bool IsBorderStyleCustom { get { return isBorderStyleCustom; } protected set { isBorderStyleCustom = value; } }

		float? borderWidth = null;
		public float? BorderWidth { get { return borderWidth; } protected set { borderWidth = value; } }

		bool isBorderWidthCustom = false;
		public bool IsBorderWidthCustom { get { return isBorderWidthCustom; } protected set { isBorderWidthCustom = value; } }

		WizColor foreColor = null;
		public WizColor ForeColor { get { return foreColor; } protected set { foreColor = value; } }

		bool isForeColorCustom = false;
		public bool IsForeColorCustom { get { return isForeColorCustom; } protected set { isForeColorCustom = value; } }

		bool? hideText = null;
		public bool? HideText { get { return hideText; } protected set { hideText = value; } }

		string fontFamily = null;
		public string FontFamily { get { return fontFamily; } protected set { fontFamily = value; } }

		bool isFontFamilyCustom = false;
		public bool IsFontFamilyCustom { get { return isFontFamilyCustom; } protected set { isFontFamilyCustom = value; } }

		string asianFontFamily = null;
		public string AsianFontFamily { get { return asianFontFamily; } protected set { asianFontFamily = value; } }

		bool isAsianFontFamilyCustom = false;
		public bool IsAsianFontFamilyCustom { get { return isAsianFontFamilyCustom; } protected set { isAsianFontFamilyCustom = value; } }

		FontStyle? fontStyle = null;
		public FontStyle? FontStyle { get { return fontStyle; } protected set { fontStyle = value; } }

		bool isFontStyleCustom = false;
		public bool IsFontStyleCustom { get { return isFontStyleCustom; } protected set { isFontStyleCustom = value; } }

		/// <summary>
		/// Bold, italic and underline are combined with AND: FirstMerge copies the first label's
		/// flags and NextMerge only clears them, so true means every merged label has that style
		/// and there is no mixed state.
		/// </summary>
		bool fontStyleBold = false;
		public bool FontStyleBold { get { return fontStyleBold; } protected set { fontStyleBold = value; } }

		bool fontStyleItalic = false;
		public bool FontStyleItalic { get { return fontStyleItalic; } protected set { fontStyleItalic = value; } }

		bool fontStyleUnderline = false;
		public bool FontStyleUnderline { get { return fontStyleUnderline; } protected set { fontStyleUnderline = value; } }

		bool? verticalAlignmentAvailable = null;
		public bool? VerticalAlignmentAvailable { get { return verticalAlignmentAvailable; } protected set { verticalAlignmentAvailable = value; } }

		Alignment? vTextAlignment = null;
		public Alignment? VTextAlignment { get { return vTextAlignment; } protected set { vTextAlignment = value; } }

		Alignment? hTextAlignment = null;
		public Alignment? HTextAlignment { get { return hTextAlignment; } protected set { hTextAlignment = value; } }

		TextOrientation? textOrientation = null;
		public TextOrientation? TextOrientation { get { return textOrientation; } protected set { textOrientation = value; } }

		bool? transparentBackground = null;
		public bool? TransparentBackground { get { return transparentBackground; } protected set { transparentBackground = value; } }

		bool? startTip = null;
		public bool? StartTip { get { return startTip; } protected set { startTip = value; } }

		bool isStartTipCustom = false;
		public bool IsStartTipCustom { get { return isStartTipCustom; } protected set { isStartTipCustom = value; } }

		bool? endTip = null;
		public bool? EndTip { get { return endTip; } protected set { endTip = value; } }

		bool isEndTipCustom = false;
		public bool IsEndTipCustom { get { return isEndTipCustom; } protected set { isEndTipCustom = value; } }

		float? height = null;
		public float? Height { get { return height; } protected set { height = value; } }

		bool isHeightCustom = false;
		public bool IsHeightCustom { get { return isHeightCustom; } protected set { isHeightCustom = value; } }

		bool? noBorder = null;
		public bool? NoBorder { get { return noBorder; } protected set { noBorder = value; } }

		bool isNoBorderCustom = false;
		public bool IsNoBorderCustom { get { return isNoBorderCustom; } protected set { isNoBorderCustom = value; } }

		MarkerStyleEnum? startMarkerStyle = null;
		public MarkerStyleEnum? StartMarkerStyle { get { return startMarkerStyle; } protected set { startMarkerStyle = value; } }

		float? startMarkerWeight = null;
		public float? StartMarkerWeight { get { return startMarkerWeight; } protected set { startMarkerWeight = value; } }

		MarkerStyleEnum? endMarkerStyle = null;
		public MarkerStyleEnum? EndMarkerStyle { get { return endMarkerStyle; } protected set { endMarkerStyle = value; } }

		float? endMarkerWeight = null;
		public float? EndMarkerWeight { get { return endMarkerWeight; } protected set { endMarkerWeight = value; } }

		DashStyle? lineStyle = null;
		public DashStyle? LineStyle { get { return lineStyle; } protected set { lineStyle = value; } }

		float? lineWeight = null;
		public float? LineWidth { get { return lineWeight; } protected set { lineWeight = value; } }

		bool? bracketUp = null;
		public bool? BracketUp { get { return bracketUp; } protected set { bracketUp = value; } }

		int? layer = null;
		public int? Layer { get { return layer; } protected set { layer = value; } }

		bool? canResizeVertically = null;
		public bool? CanResizeVertically { get { return canResizeVertically; } protected set { canResizeVertically = value; } }

		/// <summary>
		/// Set to true when a merged item's HeightExtension is not 1 (in FirstMerge only if that
		/// item can resize vertically); nothing in this class sets it back to false.
		/// </summary>
		bool heightExtensionIs1 = false;
		public bool HeightExtensionIs1 { get { return heightExtensionIs1; } protected set { heightExtensionIs1 = value; } }

		bool? placeLabel = null;
		public bool? PlaceLabel { get { return placeLabel; } protected set { placeLabel = value; } }

		TaskStyle? taskStyle = null;
		public TaskStyle? TaskStyle { get { return taskStyle; } protected set { taskStyle = value; } }

		TimelineStyle? tLStyle = null;
		public TimelineStyle? TLStyle { get { return tLStyle; } protected set { tLStyle = value; } }

		/// <summary>
		/// Runtime type of the first item, kept only while each later item has exactly that type;
		/// because GetType is compared, a subclass counts as a different type.
		/// </summary>
		Type selectedObjectsType = null;
		public Type SelectedObjectsType { get { return selectedObjectsType; } protected set { selectedObjectsType = value; } }

		AppearanceStyle? appearanceStyle = null;
		public AppearanceStyle? AppearanceStyle { get { return appearanceStyle; } protected set { appearanceStyle = value; } }

		TextToShow? textToShow = null;
		public TextToShow? TextToShow { get { return textToShow; } protected set { textToShow = value; } }

		/// <summary>
		/// True once any merged IShowDateText item that has an appearance shows TextToShow.None,
		/// even after TextToShow itself has been cleared as mixed.
		/// </summary>
		bool haveTextToShowNone = false;
		public bool HaveTextToShowNone { get { return haveTextToShowNone; } protected set { haveTextToShowNone = value; } }

		bool? autoRange = null;
		public bool? AutoRange { get { return autoRange; } protected set { autoRange = value; } }

		/// <summary>
		/// Tri-state: the first appearance's IsCustomized, or null once two appearances disagree.
		/// </summary>
		bool? isCustomized = null;
		public bool? IsCustomized { get { return isCustomized; } protected set { isCustomized = value; } }

		/// <summary>
		/// The first call seeds values and later calls narrow them. Nothing in this class resets
		/// merged, so a new selection is merged with a new instance.
		/// </summary>
		public void Merge(IHSelectable obj)
		{
			if (!merged)
				FirstMerge(obj);
			else
				NextMerge(obj);
		}

		/// <summary>
		/// merged gates Merge; labelMerged gates the label overloads, so label values are seeded by
		/// the first item that actually has a label rather than by the first item.
		/// </summary>
		protected bool merged = false;
		protected bool labelMerged = false;
		protected bool processMerged = false;

		/// <summary>
		/// Seeds every value from the first item. The label is resolved from the item's type and
		/// merged before the appearance fields, and for a bare IWizLabel the appearance comes from
		/// the label's Parent.
		/// </summary>
		protected void FirstMerge(IHSelectable obj)
		{
			merged = true;
			Appearance appearance = null;
			IWizLabel label = null;

			// Only the first matching branch supplies the label, so the specific types are tested
			// before the IWizLabel and ILabel interfaces.
			if (obj is TasksColumnHeader)
				label = (obj as TasksColumnHeader).WLabel;
			else if (obj is ExtraColumnHeader)
				label = (obj as ExtraColumnHeader).WLabel;
			else if (obj is ResourceTextCell)
				label = (obj as ResourceTextCell).WLabel;
			else if (obj is Task)
				label = (obj as Task).WLabel;
			else if (obj is IWizLabel)
			{
				label = obj as IWizLabel;
				if (label.Parent is IAppearance)
					appearance = (label.Parent as IAppearance).Appearance;
			}
			else if (obj is ILabel)
				label = (obj as ILabel).WLabel;

			// Runs after the label chain, so an item that is itself IAppearance overrides an
			// appearance taken from a label's parent.
			if (obj is IAppearance)
				appearance = (obj as IAppearance).Appearance;

			if (label != null)
				FirstMerge(label);

			// Recorded even when the item has no appearance, so NextMerge can compare types for
			// every item.
			SelectedObjectsType = obj.GetType();

			// With no appearance, all appearance values stay null, and NextMerge never fills them
			// because its comparisons only clear values that are not null.
			if (appearance != null)
			{
				// Colours are stored as Clone results rather than as the item's own WizColor; a
				// null source colour leaves BackColor null.
				if (appearance.BackColor != null)
					BackColor = (Wizard2004.WizColor)appearance.BackColor.Clone();
				BackColorIsCustom = appearance.BackColorIsCustom;
				Transparency = appearance.Transparency;
				TransparencyIsCustom = appearance.TransparencyIsCustom;
				if (appearance.BorderColor != null)
					BorderColor = (Wizard2004.WizColor)appearance.BorderColor.Clone();
				IsBorderColorCustom = appearance.IsBorderColorCustom;
				BorderDashStyle = appearance.BorderDashStyle;
				IsBorderStyleCustom = appearance.IsBorderStyleCustom;
				BorderWidth = appearance.BorderWidth;
				IsBorderWidthCustom = appearance.IsBorderWidthCustom;
				
				IsCustomized = appearance.IsCustomized;
				
				Layer = appearance.Layer;

				// Only the values that belong to the timeline's style are copied: tips for Process
				// and Bar, markers and line for Line, bracket direction, marker weights and line
				// for Bracket. Height is copied for every style.
				if(obj is Timeline && appearance is TimelineAppearance)
				{
					TLStyle = (obj as Timeline).Style;
					TimelineAppearance tlAppearance = appearance as TimelineAppearance;
					if ((obj as Timeline).Style == TimelineStyle.Process || (obj as Timeline).Style == TimelineStyle.Bar)
					{
						StartTip = tlAppearance.StartTip;
						EndTip = tlAppearance.EndTip;
						IsStartTipCustom = tlAppearance.IsStartTipCustom;
						IsEndTipCustom = tlAppearance.IsEndTipCustom;
					}
					else if ((obj as Timeline).Style == TimelineStyle.Line)
					{
						if (tlAppearance.StartMarker != null)
						{
							StartMarkerStyle = tlAppearance.StartMarker.Style;
							StartMarkerWeight = tlAppearance.StartMarker.Weight;
						}
						if (tlAppearance.EndMarker != null)
						{
							EndMarkerStyle = tlAppearance.EndMarker.Style;
							EndMarkerWeight = tlAppearance.EndMarker.Weight;
						}
						if (tlAppearance.Line != null)
						{
							LineStyle = tlAppearance.Line.DashStyle;
							LineWidth = tlAppearance.Line.Width;
						}
					}
					else if ((obj as Timeline).Style == TimelineStyle.Bracket)
					{
						BracketUp = tlAppearance.BracketUp;
						StartMarkerWeight = tlAppearance.StartMarker.Weight;
						EndMarkerWeight = tlAppearance.EndMarker.Weight;
						if (tlAppearance.Line != null)
						{
							LineStyle = tlAppearance.Line.DashStyle;
							LineWidth = tlAppearance.Line.Width;
						}
					}
					Height = tlAppearance.Height;
					IsHeightCustom = tlAppearance.IsHeightCustom;
				}
				else if (obj is Milestone && appearance as MilestoneAppearance != null)
				{
					MilestoneAppearance milestoneAppearance = appearance as MilestoneAppearance;
					if (milestoneAppearance.Marker != null)
					{
						StartMarkerStyle = milestoneAppearance.Marker.Style;
						StartMarkerWeight = milestoneAppearance.Marker.Weight;
					}
				}
				else if (obj is DateLine && appearance is DatelineAppearance)
				{
					// A date line's top marker maps to the Start fields and its bottom marker to
					// the End fields, matching NextMerge.
					DatelineAppearance directLineAppearance = appearance as DatelineAppearance;

					if (directLineAppearance.TopMarker != null)
					{
						StartMarkerStyle = directLineAppearance.TopMarker.Style;
						StartMarkerWeight = directLineAppearance.TopMarker.Weight;
					}
					if (directLineAppearance.BottomMarker != null)
					{
						EndMarkerStyle = directLineAppearance.BottomMarker.Style;
						EndMarkerWeight = directLineAppearance.BottomMarker.Weight;
					}
					if (directLineAppearance.Line != null)
					{
						LineStyle = directLineAppearance.Line.DashStyle;
						LineWidth = directLineAppearance.Line.Width;
					}
				}

				// These values are read from the item itself, not from the appearance, but only
				// when an appearance was found.
				if (obj is ITimeLinesAreaItem)
					AppearanceStyle = (obj as ITimeLinesAreaItem).AppearanceStyle;

				if (obj is ITimelineRowItem)
					AutoRange = (obj as ITimelineRowItem).AutoRange;

				if (obj is IShowDateText)
				{
					TextToShow = (obj as IShowDateText).TextToShow;
					if (TextToShow == NewGantt.TextToShow.None)
						HaveTextToShowNone = true;
				}
				if (obj is Task)
					TaskStyle = (obj as Task).Style;

				if (obj is IDraggable)
				{
					CanResizeVertically = (obj as IDraggable).CanResizeVertically;
					// Example: a resizable item with HeightExtension 2 sets HeightExtensionIs1 to
					// true; with HeightExtension 1 it stays false.
					if (CanResizeVertically.Value && (obj as IVerticalResizable).HeightExtension != 1)
						HeightExtensionIs1 = true;
				}
				TransparentBackground = appearance.TransparentBackground;
			}
		}

		/// <summary>
		/// Narrows the stored values against one more item. Appearance lookup follows FirstMerge
		/// but also reads Appearance directly from Timeline, Milestone, DateLine and DateShading
		/// items through an as cast, so an appearance that is not an Appearance gives null.
		/// </summary>
		protected void NextMerge(IHSelectable obj)
		{
			merged = true;
			Appearance appearance = null;
			IWizLabel label = null;

			if (obj is TasksColumnHeader)
				label = (obj as TasksColumnHeader).WLabel;
			else if (obj is ExtraColumnHeader)
				label = (obj as ExtraColumnHeader).WLabel;
			else if (obj is ResourceTextCell)
				label = (obj as ResourceTextCell).WLabel;
			else if (obj is Task)
				label = (obj as Task).WLabel;
			else if (obj is IWizLabel)
			{
				label = obj as IWizLabel;
				if (label.Parent is IAppearance)
					appearance = (label.Parent as IAppearance).Appearance;
			}
			else if (obj is ILabel)
				label = (obj as ILabel).WLabel;
			
			if(obj is Timeline)
				appearance = (obj as Timeline).Appearance as Appearance;
				
			if(obj is Milestone)
				appearance = (obj as Milestone).Appearance as Appearance;
				
			if(obj is DateLine)
				appearance = (obj as DateLine).Appearance as Appearance;
			if(obj is DateShading)
				appearance = (obj as DateShading).Appearance as Appearance;

			// Checked last, so an IAppearance item's own appearance overrides the type-specific
			// lookups above and a label parent's appearance.
			if (obj is IAppearance)
				appearance = (obj as IAppearance).Appearance as Appearance;
			
			// If the first item had no label, the first labelled item seeds the font values here
			// instead of leaving them all null.
			if (label != null)
			{
				if (!labelMerged)
					FirstMerge(label);
				else
					NextMerge(label);
			}
			
			// Once cleared, it stays null. Example: Timeline then Milestone clears it, and a third
			// Timeline does not restore it.
			if (SelectedObjectsType != null && obj.GetType() != SelectedObjectsType)
				SelectedObjectsType = null;

			if (appearance != null)
			{
				if (BackColor != null)
				{
					// Colours are compared by their ToArgb integers; a missing colour on the item
					// counts as a difference.
					if (appearance.BackColor == null || (BackColor.Color.ToArgb() != appearance.BackColor.Color.ToArgb()))
						BackColor = null;
				}

				// Custom flags are ORed: once any item's flag is true, it stays true.
				if (!BackColorIsCustom && appearance.BackColorIsCustom)
					BackColorIsCustom = true;

				if (Transparency != null)
				{
					// Example: a stored 0.5 against an item's 0.25 clears Transparency, and 0.5
					// against 0.5 keeps it.
					if (appearance.Transparency != Transparency)
						Transparency = null;
				}

				if (!TransparencyIsCustom && appearance.TransparencyIsCustom)
					TransparencyIsCustom = true;

				if (BorderColor != null)
				{
					if (appearance.BorderColor != null)
					{
						if (!(BorderColor.Color.ToArgb() == appearance.BorderColor.Color.ToArgb()))
							BorderColor = null;
					}
					else
						BorderColor = null;
				}

				if (!IsBorderColorCustom && appearance.IsBorderColorCustom)
					IsBorderColorCustom = true;

				if (BorderDashStyle != null)
				{
					if (BorderDashStyle != appearance.BorderDashStyle)
						BorderDashStyle = null;
				}

				if (!IsBorderStyleCustom && appearance.IsBorderStyleCustom)
					IsBorderStyleCustom = true;

				if (BorderWidth != null)
				{
					if (appearance.BorderWidth != BorderWidth)
						BorderWidth = null;
				}

				if (!IsBorderWidthCustom && appearance.IsBorderWidthCustom)
					IsBorderWidthCustom = true;

				// ForeColor was seeded from a label, and it is compared here against the
				// appearance's ForeColor as well, so a mismatch from either source clears it.
				if (ForeColor != null)
				{
					if (appearance.ForeColor == null || (ForeColor.Color.ToArgb() != appearance.ForeColor.Color.ToArgb()))
						ForeColor = null;
				}

				if (Layer != null)
				{
					if (appearance.Layer != Layer)
						Layer = null;
				}
				if (appearance is TimelineAppearance)
				{
					TimelineAppearance tlAppearance = appearance as TimelineAppearance;

					// Process and Bar form one family: the stored style survives a change only
					// between those two. Example: Process then Bar keeps TLStyle as Process, while
					// Process then Line, or Line then Bracket, clears it.
					TimelineStyle? tt = TLStyle;
					if (tt != null && tt != (obj as Timeline).Style)
					{
						bool processOrBar = (obj as Timeline).Style == TimelineStyle.Process || (obj as Timeline).Style == TimelineStyle.Bar;
						if (!processOrBar || (tt != TimelineStyle.Process && tt != TimelineStyle.Bar))
							TLStyle = null;
					}

					// Tips and height are narrowed only for Process and Bar timelines, so Line and
					// Bracket items neither clear nor set them here.
					if ((obj as Timeline).Style == TimelineStyle.Process || (obj as Timeline).Style == TimelineStyle.Bar)
					{
						if (StartTip != null)
							if (StartTip != tlAppearance.StartTip)
								StartTip = null;
						// Copied while the flag is false and left alone once it is true, which ORs
						// it across items.
						if (IsStartTipCustom != true)
							IsStartTipCustom = tlAppearance.IsStartTipCustom;

						if (EndTip != null)
							if (EndTip != tlAppearance.EndTip)
								EndTip = null;
						if (IsEndTipCustom != true)
							IsEndTipCustom = tlAppearance.IsEndTipCustom;

						if (Height != null)
							if (Height != tlAppearance.Height)
								Height = null;
						if (IsHeightCustom != true)
							IsHeightCustom = tlAppearance.IsHeightCustom;
					}

					// Marker styles are compared only for Line timelines and only when the item
					// has that marker; an item without the marker leaves the stored style as it
					// is.
					if ((obj as Timeline).Style == TimelineStyle.Line)
					{
						if (tlAppearance.StartMarker != null)
						{
							if (StartMarkerStyle != null)
							{
								if (StartMarkerStyle != tlAppearance.StartMarker.Style)
									StartMarkerStyle = null;
							}
						}
						if (tlAppearance.EndMarker != null)
						{
							if (EndMarkerStyle != null)
							{
								if (EndMarkerStyle != tlAppearance.EndMarker.Style)
									EndMarkerStyle = null;
							}
						}
					}

					// Marker weights and the line are compared for both Line and Bracket, matching
					// what FirstMerge copies for those styles.
					if ((obj as Timeline).Style == TimelineStyle.Line || (obj as Timeline).Style == TimelineStyle.Bracket)
					{
						if (tlAppearance.StartMarker != null)
						{
							if (StartMarkerWeight != null && StartMarkerWeight != tlAppearance.StartMarker.Weight)
								StartMarkerWeight = null;
						}
						if (tlAppearance.EndMarker != null)
						{
							if (EndMarkerWeight != null && EndMarkerWeight != tlAppearance.EndMarker.Weight)
								EndMarkerWeight = null;
						}

						if (tlAppearance.Line != null)
						{
							if (LineStyle != null && LineStyle != tlAppearance.Line.DashStyle)
								LineStyle = null;

							if (LineWidth != null && LineWidth != tlAppearance.Line.Width)
								LineWidth = null;
						}

						if ((obj as Timeline).Style == TimelineStyle.Bracket)
						{
							if (BracketUp != null)
							{
								if (BracketUp != tlAppearance.BracketUp)
									BracketUp = null;
							}
						}
					}
				}
				else if (appearance is MilestoneAppearance)
				{
					// Milestone markers are compared against the Start marker fields, the same
					// fields FirstMerge filled.
					MilestoneAppearance milestoneAppearance = appearance as MilestoneAppearance;
					if (milestoneAppearance.Marker != null)
					{
						if (StartMarkerStyle != null)
						{
							if (StartMarkerStyle != milestoneAppearance.Marker.Style)
								StartMarkerStyle = null;
						}

						if (StartMarkerWeight != null && StartMarkerWeight != milestoneAppearance.Marker.Weight)
							StartMarkerWeight = null;
					}
				}
				else if (appearance is DatelineAppearance)
				{
					// Top marker against the Start fields and bottom marker against the End
					// fields, as FirstMerge stored them.
					DatelineAppearance directLineAppearance = appearance as DatelineAppearance;
					if (directLineAppearance.TopMarker != null)
					{
						if (StartMarkerStyle != null && StartMarkerStyle != directLineAppearance.TopMarker.Style)
							StartMarkerStyle = null;

						if (StartMarkerWeight != null && StartMarkerWeight != directLineAppearance.TopMarker.Weight)
							StartMarkerWeight = null;
					}

					if (directLineAppearance.BottomMarker != null)
					{
						if (EndMarkerStyle != null && EndMarkerStyle != directLineAppearance.BottomMarker.Style)
							EndMarkerStyle = null;

						if (EndMarkerWeight != null && EndMarkerWeight != directLineAppearance.BottomMarker.Weight)
							EndMarkerWeight = null;
					}

					if (directLineAppearance.Line != null)
					{
						if(LineStyle != null && LineStyle != directLineAppearance.Line.DashStyle)
							LineStyle = null;

						if (LineWidth != null && LineWidth != directLineAppearance.Line.Width)
							LineWidth = null;
					}
				}

				if (IsCustomized != null && IsCustomized != appearance.IsCustomized)
				{
					IsCustomized = null;
				}

				if (obj is ITimeLinesAreaItem)
				{
					// The stored style is compared with the item's own AppearanceStyle, not the
					// appearance object's.
					AppearanceStyle? st = this.AppearanceStyle;
					if (st != null && this.AppearanceStyle.Value != (obj as ITimeLinesAreaItem).AppearanceStyle)
						this.AppearanceStyle = null;
				}
				
				if (obj is ITimelineRowItem)
				{
					if (AutoRange != null)
						if (AutoRange != (obj as ITimelineRowItem).AutoRange)
							AutoRange = null;
				}
				
				if (obj is IShowDateText)
				{
					TextToShow? t = this.TextToShow;
					if (t != null && !t.Equals((obj as IShowDateText).TextToShow))
					{
						this.TextToShow = null;
					}
					// Recorded even when TextToShow was just cleared, so after a mixed selection
					// it still shows whether an item used None.
					if ((obj as IShowDateText).TextToShow == NewGantt.TextToShow.None)
						HaveTextToShowNone = true;
				}

				if (obj is Task)
				{
					TaskStyle? st = this.TaskStyle;
					if (st != null && this.TaskStyle.Value != (obj as Task).Style)
						this.TaskStyle = null;
				}
				
				if (obj is IDraggable)
				{
					if (CanResizeVertically != null)
					{
						if(CanResizeVertically != (obj as IDraggable).CanResizeVertically)
							CanResizeVertically = null;
					}

					// Here HeightExtensionIs1 is set for any IVerticalResizable item whose
					// HeightExtension is not 1, without the CanResizeVertically test that
					// FirstMerge applies.
					if (obj is IVerticalResizable)
					{
						if ((obj as IVerticalResizable).HeightExtension != 1)
							HeightExtensionIs1 = true;
					}
				}

				if (TransparentBackground != null)
				{
					// ytb has a value here because of the null test above; the stored setting is
					// cleared when it differs from the appearance's.
					bool? ytb = TransparentBackground;
					if (ytb.Value != appearance.TransparentBackground)
						TransparentBackground = null;
				}
			}
		}

		/// <summary>
		/// Seeds all label values from the first labelled item and sets labelMerged, so every later
		/// label goes to the narrowing overload. ForeColor comes from the label's colour here, not
		/// from the item's appearance.
		/// </summary>
		protected void FirstMerge(IWizLabel label)
		{
			labelMerged = true;
			// Read from the label's parent; it stays null when the parent is not an ILabel.
			if (label.Parent is ILabel)
			{
				VerticalAlignmentAvailable = (label.Parent as ILabel).VerticalAlignmentAvailable;
			}
			// A first label without a colour leaves ForeColor null, as NextMerge does.
			if (label.Color != null)
				ForeColor = (Wizard2004.WizColor)label.Color.Clone();
			IsForeColorCustom = label.IsColorChanged;
			FontSize = label.FontSize;
			FontSizeIsCustom = label.IsResized;
			FontFamily = label.FontFamily;
			IsFontFamilyCustom = label.IsNonCJKVFamilyChanged;
			AsianFontFamily = label.CJKVFontFamily;
			IsAsianFontFamilyCustom = label.IsCJKVFamilyChanged;
			FontStyleBold = label.Bold;
			FontStyleItalic = label.Italic;
			FontStyleUnderline = label.Underline;
			// Any non-zero Rotation maps to Rotated90. Example: Rotation 0 gives Horizontal, while
			// 90 and 270 both give Rotated90.
			TextOrientation = (label.Rotation == 0)
				? NewGantt.TextOrientation.Horizontal
				: NewGantt.TextOrientation.Rotated90;

			// Labels on milestones and date lines are positioned by LineAlignment through the line
			// helpers, and all other labels by ContentAlignment; NextMerge chooses the same way so
			// that equal labels compare as equal.
			if ((label.Parent is Milestone) || (label.Parent is DateLine))
			{
				HTextAlignment = Ext.GetHorizontalLineAlignment(label.LineAlignment);
				VTextAlignment = Ext.GetVerticalLineAlignment(label.LineAlignment);
			}
			else
			{
				HTextAlignment = Ext.GetHorizontalAlignment(label.ContentAlignment);
				VTextAlignment = Ext.GetVerticalAlignment(label.ContentAlignment);
			}

			// PlaceLabel is false only for Time_Period_Label labels.
			PlaceLabel = (label.LabelType != LabelTypeEnum.Time_Period_Label);
		}
		
		/// <summary>
		/// Narrows the label values against one more label, clearing a value on mismatch and
		/// turning on a custom flag when this label has it set; labelMerged is already true when
		/// this runs.
		/// </summary>
		protected void NextMerge(IWizLabel label)
		{
			if (label.Parent is ILabel)
			{
				if (VerticalAlignmentAvailable != null)
				{
					if (VerticalAlignmentAvailable != (label.Parent as ILabel).VerticalAlignmentAvailable)
					{
						VerticalAlignmentAvailable = null;
					}
				}
			}

			// A stored colour is cleared when this label has no colour or a different ToArgb
			// value.
			if (ForeColor != null && (label.Color == null || ForeColor.Color.ToArgb() != label.Color.Color.ToArgb()))
				ForeColor = null;

			if (label.IsColorChanged)
				IsForeColorCustom = true;

			if (FontSize != null)
			{
				// Equals on the nullable compares values. Example: 10 against 10 keeps FontSize,
				// and 10 against 12 clears it.
				if (!(FontSize.Equals(label.FontSize)))
					FontSize = null;
			}

			if (label.IsResized)
				FontSizeIsCustom = true;

			// Strings are compared by value; a stored null never differs in a way that restores
			// it, because any name differs from null.
			if (FontFamily != label.FontFamily)
				FontFamily = null;

			if (label.IsNonCJKVFamilyChanged)
				IsFontFamilyCustom = true;

			if (AsianFontFamily != label.CJKVFontFamily)
				AsianFontFamily = null;

			if (label.IsCJKVFamilyChanged)
				IsAsianFontFamilyCustom = true;

			// Example: bold, bold, plain leaves FontStyleBold false.
			if (!label.Bold)
				FontStyleBold = false;

			if (!label.Italic)
				FontStyleItalic = false;

			if (!label.Underline)
				FontStyleUnderline = false;
			if (TextOrientation != null)
			{
				// Uses the same rule as FirstMerge, so only a change between zero and non-zero
				// rotation clears TextOrientation; 90 against 270 keeps it.
				NewGantt.TextOrientation currTextOrientation = (label.Rotation == 0)
					? NewGantt.TextOrientation.Horizontal
					: NewGantt.TextOrientation.Rotated90;

				if (!(TextOrientation.Equals(currTextOrientation)))
					TextOrientation = null;
			}

			if (VTextAlignment != null)
			{
				Alignment currVTextAlignment;
				// The same parent test as FirstMerge picks line-based or content-based alignment
				// for this label.
				if ((label.Parent is Milestone) || (label.Parent is DateLine))
					currVTextAlignment = Ext.GetVerticalLineAlignment(label.LineAlignment);
				else
					currVTextAlignment = Ext.GetVerticalAlignment(label.ContentAlignment);

				if (VTextAlignment.Value != currVTextAlignment)
				{
					VTextAlignment = null;
				}
			}

			if (HTextAlignment != null)
			{
				Alignment currHTextAlignment;
				if ((label.Parent is Milestone) || (label.Parent is DateLine))
					currHTextAlignment = Ext.GetHorizontalLineAlignment(label.LineAlignment);
				else
					currHTextAlignment = Ext.GetHorizontalAlignment(label.ContentAlignment);

				if (HTextAlignment.Value != currHTextAlignment)
				{
					HTextAlignment = null;
				}
			}

			// Any Time_Period_Label clears PlaceLabel. Example: a first label of another type
			// gives true and a later Time_Period_Label clears it; if the first was a
			// Time_Period_Label, PlaceLabel is false and a later label of another type leaves it
			// false.
			if (PlaceLabel != null && label.LabelType == LabelTypeEnum.Time_Period_Label)
			{
				PlaceLabel = null;
			}
		}
	}
}
