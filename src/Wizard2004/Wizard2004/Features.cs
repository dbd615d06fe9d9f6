/*
 * Bundles feature switches and one label table as a plain property bag. Each property reads and
 * writes its own private field with no checks or side effects, so a value that is set is read back
 * unchanged. The flags start false, the direction starts at its Default member and the label table
 * starts empty. A fresh instance returns those defaults until something sets them.
 */
using System.Collections;
using System.Drawing.Design;


namespace Wizard2004
{
#region WIZARD FEATURES
	public class Features
	{
		#region Features members and properties
		private bool _autoPresentationSave = false;
		private bool _formatOuterTicLabelsOnly = false;
		private bool verticalStyle = false;
		private AsianVerticalLineDrawingOrder rightLeftDirection = AsianVerticalLineDrawingOrder.Default;
		/// <summary>
		/// Each instance makes its own empty table, so instances never share it. The setter
		/// replaces the reference; null is accepted and is then returned by the getter.
		/// </summary>
		private Hashtable _cjkVerticalLabels = new Hashtable();
		private bool _allUnplacedAreNoSmartPlaced = false;
		private bool _useEmptySeriesBarsNames = false;
		
		public Hashtable DisplayCJKVerticalLabels
		{
			// NoInlining only stops the JIT from inlining the accessor; it does not change what is
			// stored or returned.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return _cjkVerticalLabels;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{_cjkVerticalLabels = value;}
		}

		public bool AutoPresentationSave
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return _autoPresentationSave;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{_autoPresentationSave = value;}
		}
		
		public bool FormatOuterTicLabelsOnly
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return _formatOuterTicLabelsOnly;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{_formatOuterTicLabelsOnly = value;}
		}

		public bool VerticalCJKStyle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return verticalStyle;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{verticalStyle = value;}
		}
		
		/// <summary>
		/// Backed by rightLeftDirection; the enum value passes through both ways unchanged.
		/// </summary>
		public AsianVerticalLineDrawingOrder LeftToRightDirection
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return rightLeftDirection;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{rightLeftDirection = value;}
		}
		
		/// <summary>
		/// Backed by _allUnplacedAreNoSmartPlaced; a value set here is stored and returned as is,
		/// with no inversion.
		/// </summary>
		public bool AutoSmartPlaceAllUnplaced
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return _allUnplacedAreNoSmartPlaced;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{_allUnplacedAreNoSmartPlaced = value;}
		}
		
		public bool UseEmptySeriesBarsNames
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{return _useEmptySeriesBarsNames;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set{_useEmptySeriesBarsNames = value;}
		}

		/// <summary>
		/// The ORGCHART feature switch read from the settings; nothing else reads it.
		/// </summary>
		public bool OrgChart { get; set; }
		#endregion

	}

#endregion
}
