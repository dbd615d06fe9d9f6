using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	[Serializable]
	public class XYLinearScatterChartPolicy : ScatterChartPolicy, IXYChartPolicy, IQuadrantLines, IHideShowSeries, ISeriesChart
	{
		/// <summary>
		/// The default constructor relies on the base defaults.
		/// </summary>
		public XYLinearScatterChartPolicy() : base()
		{
		}

		/// <summary>
		/// Copy CTOR: this is used to create a new instance from an existing 
		///	one, so that user can bring up a dialog to edit the new Policy, without
		///	affecting the original until OK is pressed.
		/// </summary>
		public XYLinearScatterChartPolicy( XYLinearScatterChartPolicy cp ) : base( cp ) 
		{
		}

		#region Serialization constructor & override
		// deal with the Serialization and clone methods

		// custom Deserializing constructor
		public XYLinearScatterChartPolicy( SerializationInfo info,  StreamingContext content ) : base( info, content ) {}

		// Serialize
		public override void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			try {
				// The base fields are written first, and this level then adds "Version" 0.
				base.GetObjectData(info,content);

				// this is now version 0
				info.AddValue("Version", (int) 0);

			}
			catch (SerializationException ex) {
				// Only SerializationException passes through this handler.
				throw ex;
			}

		}

		#endregion

		public override bool EqualsTo( Object obj )
		{
			using (EqLogger logger = new EqLogger(typeof(XYLinearScatterChartPolicy)))
			{
				// The base comparison runs inside this type's logger scope.
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			// The return value is taken from EqLogger after the logger is disposed.
			return EqLogger.LastResult;
		}

		public override object Clone()
		{
			// Cloning goes through the copy constructor, so the result keeps this class's type.
			return new XYLinearScatterChartPolicy(this);
		}

	}

}
