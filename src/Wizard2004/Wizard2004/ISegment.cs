/*
 * Describes one chart data segment that can be cloned and serialized and is linked to a series and
 * a bar through explicit setter methods.
 */
using System;
using System.Runtime.Serialization;

namespace Wizard2004
{
	public interface ISegment : ICloneable, ISerializable, ICellData, IDataValue
	{
		bool Visible { get; }
		string Key { get; }

		ISeries Series { get; }
		IBar Bar { get; }
		void SetSeries(ISeries series);
		void SetBar(IBar bar);
		string ObjectKey { get; }


		bool HasCustomData { get; set; }

		string NamedRange { get; set; }

		bool OutOfRange { get; set; }

		double UnscaledValue { get; set; }
	}
}
