/*
 * Holds one color and one fill pattern as a pair. NewPatternAlgorithm builds a list of these, one
 * entry per series, in the order the series are drawn.
 */
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Wizard2004
{
	public class DrawOrder
	{
        #region DrawOrder members
        /// <summary>
        /// The accessors store and return the values as given, with no checks.
        /// </summary>
        private WizColor _color;
		private PatternStyle _pattern;
		
		public WizColor Color
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return _color;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{_color = value;}
		}

		public PatternStyle Pattern
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return _pattern;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{_pattern = value;}
		}
		#endregion
	}
}
