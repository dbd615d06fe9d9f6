/*
 * Defines a scatter policy that adds no settings of its own to ScatterChartPolicy, only copy,
 * serialization, equality and clone entry points. Clone goes through the copy constructor.
 * Serialization writes the base data, then a Version entry of 0. EqualsTo runs the base comparison
 * through EqLogger.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	[Serializable]
	public class XLogScatterChartPolicy : ScatterChartPolicy
	{

		public XLogScatterChartPolicy( XLogScatterChartPolicy cp ) : base( cp ) 
		{
		}
		
		#region Serialization constructor & override
		// deal with the Serialization and clone methods

		// custom Deserializing constructor
		public XLogScatterChartPolicy( SerializationInfo info,  StreamingContext content ) : base( info, content ) {}

		// Serialize
		public override void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			// The base data must be added first, and the Version key must stay unique.
			// SerializationInfo.AddValue throws SerializationException on a repeated name.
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
			using (EqLogger logger = new EqLogger(typeof(XLogScatterChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
		}

		public override Object Clone()
		{
			return new XLogScatterChartPolicy(this);
		}

	}
}
