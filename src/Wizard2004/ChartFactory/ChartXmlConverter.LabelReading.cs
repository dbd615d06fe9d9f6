/*
 * Reads a saved label or legend element through an XPathNavigator and applies its attributes to a
 * live chart object. InitializeGenericLabelFromXPath handles status and visibility, then fonts,
 * colour, alignment, location, bullet and rotation data, text and style flags. It then rebuilds
 * the label's display string from its Text child elements, unless the label is smart-placed or
 * annotated. InitializeLegendFromXPath reads one of two attribute sets, chosen by
 * legend.newLegend. It then applies a stored location and size, and each of these turns off the
 * matching automatic setting.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Data;
using System.Collections;
using System.Drawing;
using Wizard2004;


namespace ChartFactory
{
	/// <summary>
	/// Used to Intialize a chart from a XML file process
	/// </summary>
	/// <remarks>
	/// Description of ChartXmlConverter.
	/// </remarks>
	public partial class ChartXmlConverter
	{
		/// <summary>
		/// Throws ArgumentNullException for a null label or navigator. The order of steps matters
		/// here. Visibility and AutoPlace run first, so later stored values override automatic
		/// placement. The font size is read before the text, so a FixedSize label can have that
		/// size applied again after SetText. The run-based display string comes last and uses the
		/// final font style.
		/// </summary>
		private void InitializeGenericLabelFromXPath(IWizLabel label, XPathNavigator navigator)
		{
			if ( label == null )
				throw new System.ArgumentNullException( "label", "label should not be null" );
			if ( navigator == null )
				throw new System.ArgumentNullException( "navigator", "navigator should not be null" );

			XMLAttributesReader reader = new XMLAttributesReader( navigator );
			string text;

			//If you're a default vertical orientation label and the chart is asian vertical, go into asian vertical orientation.
			if ( reader.ValueIsTrue( "IsAsianVerticalLabel" ) && !label.IsAsianVerticalLabel )
			{
				IFitTestParameters parameters = chart;  //the chart is extended for Fit Test methods;  it's a circular dependency, so this is necessary.
				label.SetAsianVertical( parameters );
			}

			// Status is Unplaced when the attribute is absent. Hidden makes the label invisible.
			// For any other status, only the first matching case is set: SmartPlaced, then
			// Annotated (from the status or the Annotated attribute), then In_Other. For example,
			// status Edited with Annotated true sets Annotated.
			LabelStatusEnum status	= reader.Get<LabelStatusEnum>( "Status", LabelStatusEnum.Unplaced );
			bool annotated			= reader.ValueIsTrue( "Annotated" );
			if ( status == LabelStatusEnum.Hidden )
			{
				label.Visible = false;
			}
			else
			{
				label.Visible = true;
				if ( status == LabelStatusEnum.SmartPlaced )
					label.IsSmartPlaced = true;
				else if ( status == LabelStatusEnum.Annotated || annotated )
					label.Annotated = true;
				else if ( status == LabelStatusEnum.In_Other )
					label.IsInOther = true;
			}

			if ( label.Visible && label.IsAutomaticLabel )
				label.AutoPlace();

			// SpecialFontSize is read only for Unplaced labels. It sets both SpecialFontSize and
			// FontSize, so the FontSize comparison below starts from this value.
			if ( status == LabelStatusEnum.Unplaced )
			{
				float specialFontSize = 0f;
				if ( reader.Get<float>( "SpecialFontSize", ref specialFontSize ) )
				{
					label.SpecialFontSize = specialFontSize;
					label.FontSize = specialFontSize;
				}
			}

			bool forceDefaultFontSize = reader.ValueIsTrue( "FixedSize" );
			// fontSize starts at the label's current size, so a missing FontSize attribute leaves
			// it unchanged. The same value is reapplied after SetText for FixedSize labels.
			// SetFontSize runs when the status is Resized, FixedSize is true, or the sizes differ.
			// For example, current 10 and stored 12 gives SetFontSize(12), while stored 10 with
			// neither flag set is skipped.
			float fontSize = label.FontSize;
			if ( reader.Get<float>( "FontSize", ref fontSize ) )
			{
				if ( status == LabelStatusEnum.Resized || forceDefaultFontSize || label.FontSize != fontSize )
					label.SetFontSize( fontSize );
			}

			WizColor color = this.ReadColor( navigator, "LabelColor" );
			if ( color != null )
				label.SetColor( color );

			// The CJKV family is applied only when IsCJKVFamilyChanged is true. The other family
			// is applied when it differs from the current one or when IsNonCJKVFamilyChanged is
			// set.
			if ( reader.Read( "CJKVFontFamily", out text ) && reader.Get<bool>( "IsCJKVFamilyChanged", false ) )
				label.SetCJKVFontFamily( text );

			if ( reader.Read( "FontFamily", out text ) )
			{
				bool fontFamilyChanged = reader.Get<bool>( "IsNonCJKVFamilyChanged", false );
				if ( label.FontFamily != text || fontFamilyChanged )
					label.SetFontFamily( text );
			}

			TextAlignment lineAlignment = TextAlignment.Center;
			if ( reader.Get<TextAlignment>( "LineAlignment", ref lineAlignment ) )
				label.SetTextAlignment( lineAlignment );

			System.Drawing.ContentAlignment anchorAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			if ( reader.Get<System.Drawing.ContentAlignment>( "ContentAlignment", ref anchorAlignment ) )
				label.ContentAlignment = anchorAlignment;

			// Elbow keeps its current value when the attribute is absent. WordWrapManual defaults
			// to false, and WordWrap is read only for manual labels, so other labels keep their
			// existing wrapping. textChanged is held until the text step below.
			label.Elbow				= reader.Get<float>( "Elbow", label.Elbow );
			label.WordWrapManual	= reader.Get<bool>( "WordWrapManual", false );
			if ( label.WordWrapManual )
				label.WordWrap		= reader.Get<bool>( "WordWrap", label.WordWrap );
			bool textChanged		= reader.Get<bool>( "IsTextChanged", false );
			label.Opaque			= reader.Get<bool>( "Opaque", false );

			PointF labelLocation = new PointF();
			// A stored user location moves the label after AutoPlace has run, so the saved
			// position wins.
			if ( reader.Get<PointF>( "UserLocation", ref labelLocation ) )
				label.Move( labelLocation );

			CenteredAnchoredWizLabel centeredAnchoredWizLabel = label as CenteredAnchoredWizLabel;
			if ( centeredAnchoredWizLabel != null )
			{
				PlacedLabelAlignment placedLabelAlignmentStrategy = PlacedLabelAlignment.LowerLeft;
				if ( reader.Get<PlacedLabelAlignment>( "RotationAlignment", ref placedLabelAlignmentStrategy ) )
					centeredAnchoredWizLabel.RotationAlignment = placedLabelAlignmentStrategy;
			}

			WizBulletLabel wizBulletLabel = label as WizBulletLabel;
			if ( wizBulletLabel != null )
			{
				text = navigator.GetAttribute( "BulletIndentation", string.Empty );
				if ( text != string.Empty )
					wizBulletLabel.Indentation = System.Xml.XmlConvert.ToInt32( text );

				text = navigator.GetAttribute( "BulletTextIndentation", string.Empty );
				if ( text != string.Empty )
					wizBulletLabel.TextIndentation = (float)System.Xml.XmlConvert.ToDouble( text );

				Bullet bullet = new Bullet();

				text = navigator.GetAttribute( "BulletFontFamily", string.Empty );
				if ( text != string.Empty )
					bullet.FontFamily = text;

				// A missing Bullet attribute gives the bullet empty text.
				text = navigator.GetAttribute( "Bullet", string.Empty );
				bullet.Text = text;

				wizBulletLabel.Bullet = bullet;
				wizBulletLabel.SetSpacing( (int)label.FontSize );
			}

			WizLabel wizLabel = label as WizLabel;
			// AnnotationAnchorType and LabelType keep their current values when absent.
			// ShowAnnotationLine defaults to true.
			wizLabel.AnnotationAnchorType	= reader.Get<AnnotationAnchorTypeEnum>( "AnnotationAnchorType", wizLabel.AnnotationAnchorType );
			wizLabel.ShowAnnotationLine		= reader.Get<bool>( "ShowAnnotationLine", true );
			wizLabel.LabelType				= reader.Get<LabelTypeEnum>( "LabelType", wizLabel.LabelType );

			// Text is replaced when the stored text is non-empty and different, or when
			// IsTextChanged is true, even if the stored text is empty. A FixedSize label then gets
			// the earlier fontSize applied again.
			if ( reader.ReadLabelText( "Text", out text ) )
			{
				if ( ( !string.IsNullOrEmpty( text ) && label.Text != text ) || textChanged )
				{
					label.SetText( text, true );
					if ( forceDefaultFontSize )
						label.SetFontSize( fontSize );
				}
			}

			// rotation stays 0 when the attribute is absent. In that case a rotated, non-Asian Y
			// or Y2 axis title is rotated to 0. A stored rotation goes to Rotate together with the
			// chart.
			int rotation = 0;
			if ( reader.Get<int>( "Rotation", ref rotation ) )
			{
				if ( label.IsManualLabel || label.IsUserModified
					|| label.LabelType != LabelTypeEnum.Y_Axis_Title_Label
					|| rotation == LabelFactory.GetDefaultRotation( LabelTypeEnum.Y_Axis_Title_Label )
					|| label.LabelType != LabelTypeEnum.Y2_Axis_Title_Label
					|| rotation == LabelFactory.GetDefaultRotation( LabelTypeEnum.Y2_Axis_Title_Label ) )
				{
					label.Rotate( rotation, chart, true );
				}
			}
			else if ( !label.IsAsianVerticalLabel && label.IsRotated
				&& ( label.LabelType == LabelTypeEnum.Y_Axis_Title_Label || label.LabelType == LabelTypeEnum.Y2_Axis_Title_Label ) )
			{
				label.Rotate( rotation, chart, true );
			}

			// For non-Asian Y and Y2 axis titles, the parent axis records the rotation. This is
			// the stored value, or 0 when the attribute is absent.
			if ( !label.IsAsianVerticalLabel )
			{
				if ( label.LabelType == LabelTypeEnum.Y_Axis_Title_Label || label.LabelType == LabelTypeEnum.Y2_Axis_Title_Label )
				{
					Axis axis = label.Parent as Axis;
					if ( axis != null )
						axis.AxisLabelRotation = rotation;
				}
			}

			// fontStyle collects the style flags used for the text runs. Segment and series labels
			// compare each stored flag with the parent's defaults, which stay false if the parent
			// is not an ILabelParent. Each setter runs only when the values differ. The style then
			// comes from the label's resulting Bold, Italic, Underline and Strikeout values.
			FontStyle fontStyle = FontStyle.Regular;
			if ( label.LabelType == LabelTypeEnum.Segment_Label || label.LabelType == LabelTypeEnum.Series_Label )
			{
				bool defaultBold = false;
				bool defaultItalic = false;
				bool defaultUnderline = false;
				bool defaultStrikeout = false;
				if ( label.Parent is ILabelParent )
					( label.Parent as ILabelParent ).GetLabelDefaultFontAttributes( out defaultBold, out defaultItalic, out defaultUnderline, out defaultStrikeout );

				bool bold = reader.Get<bool>( "Bold", defaultBold );
				if ( bold != defaultBold )
					label.SetBold( bold );
				bool italic = reader.Get<bool>( "Italic", defaultItalic );
				if ( italic != defaultItalic )
					label.SetItalic( italic );
				bool underline = reader.Get<bool>( "Underline", defaultUnderline );
				if ( underline != defaultUnderline )
					label.SetUnderline( underline );
				bool strikeout = reader.Get<bool>( "Strikeout", defaultStrikeout );
				if ( strikeout != defaultStrikeout )
					label.SetStrikeout( strikeout );

				if ( label.Bold )
					fontStyle |= FontStyle.Bold;
				if ( label.Italic )
					fontStyle |= FontStyle.Italic;
				if ( label.Underline )
					fontStyle |= FontStyle.Underline;
				if ( label.Strikeout )
					fontStyle |= FontStyle.Strikeout;
			}
			else
			{
				// Other label types use the cache flags. For Unplaced labels the setters are
				// skipped, but the flag still goes into fontStyle. A DataTableBar total label with
				// no IsBoldCache is explicitly set to not bold, unless it is Unplaced.
				if ( reader.ValueIsTrue( "IsBoldCache" ) )
				{
					if ( status != LabelStatusEnum.Unplaced )
						label.SetBold( true );
					fontStyle |= FontStyle.Bold;
				}
				else if ( label.LabelType == LabelTypeEnum.Data_Column_Label
					&& label.Parent is DataTableBar
					&& ( label.Parent as DataTableBar ).TotalLabel.Equals( label )
					&& status != LabelStatusEnum.Unplaced )
				{
					label.SetBold( false );
				}

				if ( reader.ValueIsTrue( "IsItalicCache" ) )
				{
					if ( status != LabelStatusEnum.Unplaced )
						label.SetItalic( true );
					fontStyle |= FontStyle.Italic;
				}

				if ( reader.ValueIsTrue( "IsUnderlinedCache" ) )
				{
					if ( status != LabelStatusEnum.Unplaced )
						label.SetUnderline( true );
					fontStyle |= FontStyle.Underline;
				}
			}

			// The strikeout cache is checked for every label type. This includes segment and
			// series labels after their own Strikeout handling.
			if ( reader.ValueIsTrue( "IsStrikeoutCache" ) )
			{
				if ( status != LabelStatusEnum.Unplaced )
					label.SetStrikeout( true );
				fontStyle |= FontStyle.Strikeout;
			}

			// Smart-placed labels are marked SerializedAsSmartPlace. Smart-placed and Annotated
			// labels return here, so their stored Text runs are not read.
			if ( status == LabelStatusEnum.SmartPlaced )
			{
				label.IsSmartPlaced = true;
				label.SerializedAsSmartPlace = true;
			}
			if ( label.IsSmartPlaced || label.Status == LabelStatusEnum.Annotated )
				return;

			// The label's Text children are its runs.
			XPathNodeIterator lineIterator = navigator.Select( "Text" );
			// Each Text child becomes a TextRun through ImportLabelSpace, using the collected
			// fontStyle. Null results are dropped.
			ArrayList textRuns = new ArrayList( lineIterator.Count );
			while ( lineIterator.MoveNext() )
			{
				TextRun textRun = ImportLabelSpace( label, lineIterator.Current, fontStyle );
				if ( textRun != null )
					textRuns.Add( textRun );
			}

			// When there are no runs and the label is Edited and not rotated, one run is built
			// from the label's current text, colour, family, size and style.
			if ( textRuns.Count == 0 && label.Status == LabelStatusEnum.Edited && !label.IsRotated )
			{
				TextRun textRun = new TextRun( label.Text, label.Color, label.FontFamily, label.FontSize, fontStyle );
				textRuns.Add( textRun );
			}

			if ( textRuns.Count > 0 )
			{
				DisplayString displayString;
				// Asian vertical labels get a vertical display string and all others a Western
				// one. Line alignment Left maps to Near, Right to Far, and anything else to
				// Center. The string is measured with the session's metafile graphics before being
				// handed to the label.
				if ( label.IsAsianVerticalLabel )
					displayString = DisplayStringFactory.CreateAsianVerticalDisplayString();
				else
					displayString = DisplayStringFactory.CreateWesternDisplayString();
				displayString.SetTextRuns( textRuns );

				StringAlignment stringAlignment = StringAlignment.Center;
				if ( label.LineAlignment == TextAlignment.Left )
					stringAlignment = StringAlignment.Near;
				else if ( label.LineAlignment == TextAlignment.Right )
					stringAlignment = StringAlignment.Far;

				displayString.CalculateLinesAndMeasureString( Session.MetafileGraphics.Graphics, stringAlignment );
				label.SetDisplayString( displayString, label.IsTextChanged );

				// If the label's font size is NaN after SetDisplayString, SetFontSize(NaN) is
				// called.
				float autoSizedFontSize = label.FontSize;
				if ( float.IsNaN( autoSizedFontSize ) )
					label.SetFontSize( float.NaN );
			}
		}

		private void InitializeLegendFromXPath( BarBubbleScatterChartPolicy policyRef, Legend legend, XPathNavigator node )
		{
			if ( legend == null )
				throw new System.ArgumentNullException( "legend", "Cannot be null" );
			if ( node == null )
				throw new ArgumentNullException( "chartXml", "Parameter is null" );

			XMLAttributesReader reader = new XMLAttributesReader( node );
			string label;
			// The legend is visible unless IsVisible is stored as false.
			legend.Visible = reader.Get( "IsVisible", true );

			if ( legend.newLegend )
			{
				legend.BorderStyle			= reader.Get( "BorderStyle", legend.BorderStyle );	//  New Legend
				legend.LegendFontEnforced	= reader.Get( "EnforceLegendFont", legend.LegendFontEnforced );
				legend.FitTestFixedFont		= reader.Get( "FitTestFixedFont", legend.FitTestFixedFont );
				legend.AutomaticLegendSize	= reader.Get( "AutomaticLegendSize", true );
				legend.Transparent			= reader.Get( "Transparent", legend.Transparent );
				legend.DefaultPosition		= reader.Get( "DefaultPosition", legend.DefaultPosition ); 
				// DefaultPosition is read first, because the position defaults for it supply
				// LegendItemOrder. A stored LegendItemOrder then overrides that, so a missing
				// attribute gives the position's default order, not the previous one.
				LegendDefault ldefault	= Settings.Current.LegendDefaults.GetLegendDefaultsForPosition( legend.DefaultPosition );
				legend.LegendItemOrder		= ldefault.ItemOrder;
				legend.LegendItemOrder		= reader.Get( "LegendItemOrder", legend.LegendItemOrder );
				legend.LegendItemsVAlignment = reader.Get( "LegendItemsVAlignment", legend.LegendItemsVAlignment );
				legend.LegendItemsHAlignment = reader.Get( "LegendItemsHAlignment", legend.LegendItemsHAlignment );
				legend.DisplayOrder			= reader.Get( "DisplayOrder", legend.DisplayOrder );

				// Any stored colour also marks the legend colour as changed.
				WizColor color = this.ReadColor( node, "Color" );
				if ( color != null )
				{
					legend.Color				= color;
					// A stored legend colour is a changed colour.
					legend.IsColorChanged = true;
				}

				// The CJKV family sets FontFamily only when IsCJKVFamilyChanged is true. The
				// FontFamily attribute is handled next, so when it applies it overwrites a CJKV
				// family set here.
				if ( reader.Read( "CJKVFontFamily", out label ) )
				{
					legend.IsCJKVFamilyChanged = reader.Get( "IsCJKVFamilyChanged", false );
					if ( legend.IsCJKVFamilyChanged )
						legend.FontFamily = label;
				}

				if ( reader.Read( "FontFamily", out label ) )
				{
					legend.IsNonCJKVFamilyChanged = reader.Get( "FontFamilyIsModified", false );
					if ( legend.FontFamily != label || legend.IsNonCJKVFamilyChanged )
						legend.FontFamily = label;
				}

				// These flags only ever turn styles on. An absent or false attribute leaves the
				// current value in place.
				if ( reader.ValueIsTrue( "IsBold" ) )
					legend.Bold = true;
				if ( reader.ValueIsTrue( "IsItalic" ) )
					legend.Italic = true;
				if ( reader.ValueIsTrue( "IsUnderlined" ) )
					legend.Underline = true;
				if ( reader.ValueIsTrue( "IsStrikeout" ) )
					legend.Strikeout = true;
				if ( reader.ValueIsTrue( "IsInvisible" ) )
					legend.invisibleItems = true;
			}
			else
			{
				//  Old Legend
				legend.BorderStyle				= reader.Get( "BorderStyle", legend.BorderStyle );	
				// Old legends read anchors and spacing and position flags instead. HasBorder
				// defaults to true when absent.
				legend.VerticalAnchor			= reader.Get( "VerticalAnchor", legend.VerticalAnchor );
				legend.HorizontalAnchor			= reader.Get( "HorizontalAnchor", legend.HorizontalAnchor );
				legend.FitTestFixedFont			= reader.Get( "FitTestFixedFont", legend.FitTestFixedFont );
				legend.AutomaticItemSpacing		= reader.Get( "AutomaticItemSpacing", legend.AutomaticItemSpacing );
				legend.AutomaticItemPosition	= reader.Get( "AutomaticItemPosition", legend.AutomaticItemPosition );
				legend.Transparent				= reader.Get( "Transparent", legend.Transparent );
				legend.LegendItemOrder			= reader.Get( "LegendItemOrder", legend.LegendItemOrder );
				legend.HasBorder				= reader.Get( "HasBorder", true );
			}

			// A stored Location or LegendSize turns off automatic position or size. This overrides
			// the AutomaticLegendSize value read earlier for new legends.
			PointF labelLocation = new PointF();
			if ( reader.Get<PointF>( "Location", ref labelLocation ) )
			{
				legend.Location = labelLocation;
				legend.AutomaticPosition = false;
			}

			SizeF legendSize = new SizeF();
			if ( reader.Get<SizeF>( "LegendSize", ref legendSize ) )
			{
				legend.Size					= legendSize;
				legend.AutomaticLegendSize	= false;
			}

			// Old legends pass their final location and size as bounds to SetAutomaticLegendSize
			// once loading is done.
			if ( legend.newLegend == false )
			{
				RectangleF bounds = new RectangleF( legend.Location, legend.Size );
				legend.SetAutomaticLegendSize( bounds );
			}
		}
	}
}
