/*
 * Adds a competitive line to the horizontal and vertical quadrant lines of QuadrantLines. The
 * class writes that line into serialization data after the base data, compares it in equality
 * checks, and draws it after the other two lines. Clone builds a new instance from this one.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace Wizard2004;

[Serializable]
public partial class GrowthShareLines : QuadrantLines, ISerializable
{
	protected WizLine competitiveLine;

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override WizLineStyle GetDefaultStyle()
	{
		// The default style is read from the current chart appearance settings each time this is
		// called.
		return Settings.Current.ChartAppearance.ChartLines.GrowthShareLines.GetDarkColorSubstituteWizLineStyle();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void GetObjectData(SerializationInfo info, StreamingContext content)
	{
		base.GetObjectData(info, content);
		info.AddValue(StringTable.Get(222462), 0);
		// The competitive line is stored as an object value, after the base class data.
		info.AddValue(StringTable.Get(222512), competitiveLine);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool EqualsTo(object obj)
	{
		using (EqLogger eqLogger = new EqLogger(typeof(GrowthShareLines)))
		{
			// The base comparison runs before the type check, so it is logged even when obj has
			// another type.
			EqLogger.BaseResult = base.EqualsTo(obj);
			GrowthShareLines growthShareLines = obj as GrowthShareLines;
			// growthShareLines is null when obj is not a GrowthShareLines, so the objects are
			// then reported as not equal.
			if (growthShareLines == null)
			{
				return false;
			}
			EqLogger.Log(StringTable.Get(222546), competitiveLine, growthShareLines.competitiveLine);
		}
		// The result is read after the logger block has been disposed.
		return EqLogger.LastResult;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override object Clone()
	{
		return new GrowthShareLines(this);
	}

	public WizLine CompetitiveLine
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return competitiveLine;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			competitiveLine = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Draw(Graphics g, Pen p)
	{
		// A failure in any line's Draw goes to DrawingError instead of being thrown, and lines
		// drawn before the failure stay drawn.
		try
		{
			horizontalLine.Draw(g, p);
			verticalLine.Draw(g, p);
			// The competitive line is drawn last, so it appears on top of the quadrant lines.
			competitiveLine.Draw(g, p);
		}
		catch (Exception e)
		{
			WizDrawingUtilities.DrawingError(e);
		}
	}
}
