/*
 * Defines a bubble policy identified as an XYChart of subtype XLinearYLogBubble. All stored data
 * lives in BubbleChartPolicy. The copy constructor, Clone, the deserializing constructor and
 * GetObjectData each pass straight to the base, and GetObjectData also appends a Version entry of
 * 0.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	[Serializable]
	public class YLogBubbleChartPolicy : BubbleChartPolicy
	{

		/// <summary>
		/// Identify the charttype that this chartpolicy represents.
		/// </summary>
		public override GeneralizedType GeneralizedType
		{
			get{ return GeneralizedType.XYChart;}
		}

		/// <summary>
		/// This value distinguishes the policy from the other bubble variants, which report
		/// XYLogXLogBubble or XYLinearBubble.
		/// </summary>
		public override ChartSubTypeEnum ChartType
		{
			get{ return ChartSubTypeEnum.XLinearYLogBubble;}
		}

		public YLogBubbleChartPolicy( YLogBubbleChartPolicy cp ) : base( cp ) 
		{
		}
		
		#region Serialization constructor & override
		// deal with the Serialization and clone methods

		// custom Deserializing constructor
		public YLogBubbleChartPolicy( SerializationInfo info,  StreamingContext content ) : base( info, content ) {}

		// Serialize
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			try {
				// SerializationInfo rejects a repeated name, so this Version key must not already
				// have been added by the base.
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
			// Disposal of the logger happens before EqLogger.LastResult is read, so that order
			// must be kept.
			using (EqLogger logger = new EqLogger(typeof(YLogBubbleChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			return EqLogger.LastResult;
		}

		public override Object Clone()
		{
			return new YLogBubbleChartPolicy(this);
		}
	}
}
