namespace Wizard2004
{
	public partial class LegendFitter
	{
		/// <summary>
		/// A copy of the given fitter's settings and results for another legend.
		/// </summary>
		public LegendFitter(Legend parent, LegendFitter other)
		{
			FieldCopy.CopyAll(this, other, typeof(LegendFitter));
			this.parent = parent;
		}
	}
}
