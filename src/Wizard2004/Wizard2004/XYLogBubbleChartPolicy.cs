/*
 * Defines a bubble policy that reports itself as an XYChart of subtype XYLogXLogBubble, and
 * otherwise relies on BubbleChartPolicy for its data. Clone and the copy constructor give an
 * independent instance. Serialization stores the base values followed by Version 0, which the
 * deserializing constructor hands back to the base.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	[Serializable]
	public class XYLogBubbleChartPolicy : BubbleChartPolicy
	{

		/// <summary>
		/// Identify the charttype that this chartpolicy represents.
		/// </summary>
		public override GeneralizedType GeneralizedType
		{
			get{ return GeneralizedType.XYChart;}
		}

		public override ChartSubTypeEnum ChartType
		{
			get{ return ChartSubTypeEnum.XYLogXLogBubble;}
		}

		public XYLogBubbleChartPolicy( XYLogBubbleChartPolicy cp ) : base( cp ) 
		{
		}
		
		#region Serialization constructor & override
		// deal with the Serialization and clone methods

		// custom Deserializing constructor
		public XYLogBubbleChartPolicy( SerializationInfo info,  StreamingContext content ) : base( info, content ) {}

		// Serialize
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			try {
				// The base values are written before the Version entry. A SerializationException
				// from either step reaches the catch and is thrown again.
				base.GetObjectData(info,context);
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
			// The base result is stored in the static EqLogger.BaseResult inside the using block.
			// The value returned is read from EqLogger.LastResult only after the logger has been
			// disposed.
			using (EqLogger logger = new EqLogger(typeof(XYLogBubbleChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
		}

		public override Object Clone()
		{
			return new XYLogBubbleChartPolicy(this);
		}
	}
}
