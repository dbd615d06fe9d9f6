/*
 * Three event-argument classes each carry one appearance choice, a marker style and size, a
 * WizColor, or a dash style and width, plus a flag marking it as custom. Constructors fill every
 * field, and all properties have setters, so code holding an instance can overwrite its values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Wizard2004
{
	//marker shared events
	public class MarkerArgs : EventArgs
	{
		private MarkerStyleEnum style;
		private float size;
		private bool customMarker;
		/// <summary>
		/// Stores the arguments as given, with no check on the size.
		/// </summary>
		public MarkerArgs(MarkerStyleEnum markerType, float markerSize, bool isCustomMarker)
		{
			style = markerType;
			size = markerSize;
			customMarker = isCustomMarker;
		}

		public MarkerStyleEnum Marker
		{
			get {return style;}
			set{style = value;}
		}

		public float Size
		{
			get {return size;}
			set{size = value;}
		}

		public bool IsCustomMarker
		{
			get {return customMarker;}
			set{customMarker = value;}
		}
	}

		
	//color shared events
	public class WizColorArgs : EventArgs
	{
		private WizColor color;
		private bool customColor;
		/// <summary>
		/// The argument is named for a marker, but any WizColor is stored unchanged.
		/// </summary>
		public WizColorArgs(WizColor markerColor, bool isCustomColor){color = markerColor; customColor = isCustomColor;}
		public WizColor Color
		{
			get {return color;}
			set{color = value;}
		}

		public bool IsCustomColor
		{
			get {return customColor;}
			set{customColor = value;}
		}

	}
	
	//line shared events
	public class LineStyleArgs : EventArgs
	{
		private System.Drawing.Drawing2D.DashStyle style;
		private float size;
		private bool isCustom;
		public LineStyleArgs(System.Drawing.Drawing2D.DashStyle lineStyle, float width, bool isCustomStyle)
		{style = lineStyle;size = width; isCustom = isCustomStyle;}
		public System.Drawing.Drawing2D.DashStyle Style
		{
			get {return style;}
			set{style = value;}
		}

		/// <summary>
		/// Holds the width passed to the constructor.
		/// </summary>
		public float Size
		{
			get {return size;}
			set{size = value;}
		}

		public bool IsCustom
		{
			get {return isCustom;}
			set{isCustom = value;}
		}
	}
}
