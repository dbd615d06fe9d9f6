using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Xml.Schema;
using Wizard2004;

namespace Wizard2004
{
	/// <summary>
	/// A marker type and color for a specific entity that can be overwritten by global data or group styles,
	/// thus entity specific marker styles are merely used to indicate a fallback.
	/// </summary>
	[Serializable]
	public partial class DataMarkerStyle : ICloneable, ISerializable
	{
		#region Serialization

		public void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				// Version tag is always written first and set to 0; the reading side can check it
				// before the optional fields.
				info.AddValue("ver825", 0);
				info.AddValue("colorCustom", isColorCustom);
				// The color is stored only when it is custom; an automatic color is left out and
				// comes from the fallback again on load.
				if (isColorCustom)
				{
					info.AddValue("color", color);
				}

				info.AddValue("markerCustom", custom);

				if (custom)
				{
					// Only the marker's display order is written, not the enum value, so the
					// reading side has to map the order back to a style; changing DisplayOrderUI
					// values would break files already saved.
					int order = MarkerStyle.WizardMarkers.GetMarkerStyleByEnum(style).DisplayOrderUI;
					info.AddValue("markerOrder", order);
					info.AddValue("markerSize", size);
				}
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}

		#endregion Serialization

		public virtual bool EqualsTo(object obj)
		{
			using (var log = new EqLogger(typeof(DataMarkerStyle)))
			{
				DataMarkerStyle other = obj as DataMarkerStyle;

				// other is null when obj is not a DataMarkerStyle, and this line then throws
				// instead of returning false.
				EqLogger.Log("IsColorCustom", isColorCustom, other.isColorCustom);

				// Automatic colors and markers are not compared, since they come from group or
				// global settings and are not part of this marker's own state.
				if (isColorCustom)
				{
					EqLogger.Log("Color", color, other.color);
				}
				EqLogger.Log("IsCustomMarker", custom, other.custom);

				if (custom)
				{
					// Compares the display order of the two marker styles under the label
					// "MarkerSize", matching what GetObjectData writes.
					EqLogger.Log("MarkerSize", MarkerStyle.WizardMarkers.GetMarkerStyleByEnum(style).DisplayOrderUI, MarkerStyle.WizardMarkers.GetMarkerStyleByEnum(other.style).DisplayOrderUI);
					EqLogger.Log("size", size, other.size);
				}
			}
			// Read after the logger is disposed, so the result covers every Log call made inside
			// the using block.
			return EqLogger.LastResult;
		}

		#region ICloneable Members

		public object Clone()
		{
			return new DataMarkerStyle(this);
		}

		#endregion ICloneable Members

		#region Draw

		public void DrawPreview(Graphics g, Rectangle rect, float scale = 1f)
		{
			Point mid = new Point(rect.Width / 2 + rect.Location.X, rect.Height / 2 + rect.Location.Y);
			// The preview ignores the stored size and uses the style's standard size, doubled and
			// scaled, so custom sizes do not show in it.
			float s = 2 * scale * Conv.HiMetricsToPixel(MarkerStyle.GetStandardMarkerSize(style));
			MarkerStyle.Draw(g, style, color.Color, LineStyle.DEFAULT_LINE_WIDTH,
				mid, new SizeF(s, s), true);
		}

		public void DrawPreviewInHimetrics(Graphics g, RectangleF rect)
		{
			PointF mid = new PointF(rect.Width / 2 + rect.Location.X, rect.Height / 2 + rect.Location.Y);
			MarkerStyle.Draw(g, style, color, mid, new SizeF(size, size));
		}

		public void Draw(Graphics g, PointF location)
		{
			MarkerStyle.Draw(g, style, color, location, new SizeF(size, size));
		}

		#endregion Draw

		#region Styles

		/// <summary>
		/// Updates the color and marker while preserving the valid option out of custom settings
		/// or entity fall-backs.
		/// </summary>
		/// <param name="color">Color</param>
		/// <param name="marker">Marker</param>
		public void UpdateStyleSettings(WizColor color, MarkerStyle marker)
		{
			// The fallback is always updated, but the shown color is changed only while it is
			// automatic, so an explicit color survives updates.
			if (!isColorCustom)
			{
				this.color = color;
			}
			autoColor = color;

			autoStyle = marker.Type;
			if (!custom)
			{
				style = marker.Type;
				// Only the height of the fallback marker's size is used; markers are drawn square
				// from this one value.
				size = marker.Size.Height;
			}
		}

		/// <summary>
		/// Sets both (marker and color) to auto
		/// </summary>
		public void SetToAutoSettings()
		{

			SetAutoColor();
			SetAutoMarker();
		}

		/// <summary>
		/// Settings for both marker and color
		/// </summary>
		public void SetMarker(MarkerStyleEnum markerType, float size, bool isCustom)
		{
			custom = isCustom;
			// The fallback type changes only for automatic settings; a custom type keeps the
			// earlier fallback for SetAutoMarker.
			if (!custom)
			{
				autoStyle = markerType;
			}

			style = markerType;
			this.size = size;
		}

		/// <summary>
		/// Sets the current color explicitly - doesn't change the fall-back color
		/// </summary>
		/// <param name="color">Color to set</param>
		/// <param name="isCustom">whether the settings are custom</param>
		public void SetColor(WizColor color, bool isCustom)
		{
			isColorCustom = isCustom; 

			if (!isColorCustom) 
			{
				autoColor = color;
			}
			this.color = color;
		}

		/// <summary>
		/// Current (explicit) color or for automatic settings, they keynoters global color
		/// </summary>
		public WizColor Color
		{
			get { return color; }
		}

		/// <summary>
		/// Automatic settings color fall-back
		/// </summary>
		public WizColor AutoColor
		{
			get { return autoColor; }
			set { autoColor = value; }
		}

		/// <summary>
		/// Sets the color to the fall-back color
		/// </summary>
		public void SetAutoColor()
		{
			isColorCustom = false;
			color = autoColor;
		}

		/// <summary>
		/// Sets marker to automatic settings
		/// </summary>
		public void SetAutoMarker()
		{
			custom = false;
			style = autoStyle;
			// Resets to the standard size of the fallback type, dropping any custom size.
			size = MarkerStyle.GetStandardMarkerSize(style);
		}

		/// <summary>
		/// Mark whether the marker color is explicit or automatic (where automatic affects the fallback)
		/// </summary>
		public bool IsColorCustom
		{
			get { return isColorCustom; }
			set { isColorCustom = value; }
		}

		/// <summary>
		/// Mark whether the marker type is explicit or automatic (where automatic affects the fallback)
		/// </summary>
		public bool IsCustom
		{
			get { return custom; }
			set { custom = value; }
		}

		/// <summary>
		/// Current (explicit) marker type or for automatic settings, the keynoters global marker type
		/// </summary>
		public MarkerStyleEnum MarkerType
		{
			get { return style; }
			set { style = value; }
		}

		/// <summary>
		/// Automatic settings marker type fall-back
		/// </summary>
		public MarkerStyleEnum AutoMarkerType
		{
			get { return autoStyle; }
			set { autoStyle = value; }
		}

		/// <summary>
		/// Current marker size
		/// </summary>
		public float Size
		{
			get { return size; }
			set { size = value; }
		}

		#endregion Styles

		/// <summary>
		/// true if the color settings are set explicitly for THIS marker, otherwise they are set automatically
		/// and can be overridden by group or global settings
		/// </summary>
		bool isColorCustom;

		/// <summary>
		/// The color of the marker.
		/// </summary>
		WizColor color;

		/// <summary>
		/// The fall-back.
		/// </summary>
		WizColor autoColor;

		/// <summary>
		/// True if this marker is not the default type set by the keynoter.
		/// </summary>
		bool custom;

		/// <summary>
		/// Marker type
		/// </summary>
		MarkerStyleEnum style;

		/// <summary>
		/// Automatic type fall-back
		/// </summary>
		MarkerStyleEnum autoStyle;

		/// <summary>
		/// Marker size for custom markers
		/// </summary>
		float size;
	}
}
