/*
 * Defines a scatter policy with no fields of its own beyond ScatterChartPolicy. It can be copied
 * through its copy constructor or Clone, and rebuilt from serialized data by handing the
 * SerializationInfo to the base. Serialization writes the base values and then Version 0. Equality
 * is delegated to the base and reported through EqLogger.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	[Serializable]
	public class XYLogECurveScatterChartPolicy : ScatterChartPolicy
	{

		public XYLogECurveScatterChartPolicy( XYLogECurveScatterChartPolicy cp ) : base( cp ) 
		{
		}
		
		#region Serialization constructor & override
		// deal with the Serialization and clone methods

		// custom Deserializing constructor
		public XYLogECurveScatterChartPolicy( SerializationInfo info,  StreamingContext content ) : base( info, content ) {}

		// Serialize
		public override void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			try {
				base.GetObjectData(info,content);

				// this is now version 0
				info.AddValue("Version", (int) 0);

			}
			catch (SerializationException ex) {
				throw ex;
			}

		}

		#endregion

		public override bool EqualsTo( Object obj )
		{
			// The answer comes from EqLogger.LastResult, read after the using block ends, rather
			// than straight from base.EqualsTo.
			using (EqLogger logger = new EqLogger(typeof(XYLogECurveScatterChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
		}

		public override Object Clone()
		{
			return new XYLogECurveScatterChartPolicy(this);
		}
	}

}
