/*
 * Defines a scatter policy that holds no data beyond ScatterChartPolicy. It can be built from an
 * existing instance or from serialized data, both by passing to the base. It serializes as the
 * base values plus Version 0, and answers EqualsTo through EqLogger after running the base
 * comparison.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	[Serializable]
	public class YLogScatterChartPolicy : ScatterChartPolicy
	{

		public YLogScatterChartPolicy( YLogScatterChartPolicy cp ) : base( cp ) 
		{
		}
		
		#region Serialization constructor & override
		// deal with the Serialization and clone methods

		// custom Deserializing constructor
		public YLogScatterChartPolicy( SerializationInfo info,  StreamingContext content ) : base( info, content ) {}

		// Serialize
		public override void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			try {
				// Version 0 is written only after the base call has added its values without
				// error.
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
			using (EqLogger logger = new EqLogger(typeof(YLogScatterChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
		}
	}

}
