/*
 * A column header whose only difference from ColumnHeader is its label, which is typed as a
 * resource title label. The constructors just forward to the base for appearance and visibility.
 */
using System.Drawing;
using Wizard2004;
using System.Runtime.CompilerServices;

namespace NewGantt
{
	public class ExtraColumnHeader : ColumnHeader
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtraColumnHeader(StyleController styleController) : base(styleController)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtraColumnHeader(ExtraColumnHeader src, StyleController styleController) : base(src, styleController)
		{
		}

		/// <summary>
		/// This hides the base Clone rather than overriding it, so a call through a ColumnHeader
		/// reference yields a plain ColumnHeader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ExtraColumnHeader Clone(StyleController styleController)
		{
			return new ExtraColumnHeader(this, styleController);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void CreateLabel()
		{
			CenteredWizLabel wizLabel = new CenteredWizLabel(Wizard2004.LabelTypeEnum.Resource_Title_Label, this, this.Text, Wizard2004.WizColor.FieldColor, ContentAlignment.MiddleCenter);
			wizLabel.DoNotDrawTextChangedMarks = true;
			this.WLabel = wizLabel;
		}
	}
}
