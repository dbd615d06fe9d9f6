/*
 * Holds a horizontal and a vertical chart line and draws both with one pen taken from the shared
 * style. Serialization writes both lines and the style under version 0, and EqualsTo compares the
 * same three values through EqLogger. Drawing errors go to WizDrawingUtilities.DrawingError
 * instead of propagating.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
	[Serializable]
	public partial class QuadrantLines : ISerializable, ICloneable
	{
		protected WizLine horizontalLine;
		protected WizLine verticalLine;
		protected WizLineStyle style;

		public WizLineStyle Style
		{
			get{ return style; }
			// Stores a new WizLineStyle built from the assigned value, not the instance passed in.
			set{ style = new WizLineStyle( value ); }
		}

		public virtual void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			info.AddValue( "Version", 0 );

			info.AddValue( "horizontalLine", horizontalLine );
			info.AddValue( "verticalLine", verticalLine );

			info.AddValue( "Style", Style );
		}

		public virtual bool EqualsTo( object obj )
		{
			using( new EqLogger( typeof( QuadrantLines ) ) )
			{
				QuadrantLines b = obj as QuadrantLines;
				// A null or non-QuadrantLines argument is unequal, and no field is logged.
				if( b == null )
					return false;

				EqLogger.Log( "horizontalLine", this.horizontalLine, b.horizontalLine );
				EqLogger.Log( "verticalLine", this.verticalLine, b.verticalLine );

				EqLogger.Log( "Style", this.Style, b.Style );
			}

			return EqLogger.LastResult;
		}

		public virtual object Clone()
		{
			return new QuadrantLines( this );
		}

		public WizLine HorizontalLine
		{
			get{ return horizontalLine; }
			set{ horizontalLine = value; }
		}

		public WizLine VerticalLine
		{
			get{ return verticalLine; }
			set{ verticalLine = value; }
		}

		public virtual void Draw( Graphics g )
		{
			try
			{
				// One pen strokes both lines and is disposed after the second.
				using( Pen pen = Style.GetPen() )
				{
					HorizontalLine.Draw( g, pen );

					VerticalLine.Draw( g, pen );
				}
			}
			catch( Exception e )
			{
				WizDrawingUtilities.DrawingError( e );
			}
		}

		virtual protected WizLineStyle GetDefaultStyle()
		{
			// Builds the style from the current settings' quadrant line appearance, through its
			// dark color substitute.
			return Settings.Current.ChartAppearance.ChartLines.QuadrantLines.GetDarkColorSubstituteWizLineStyle();
		}
	}
}
