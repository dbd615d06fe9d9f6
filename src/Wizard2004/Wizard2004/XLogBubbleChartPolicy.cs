using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	/// <summary>
	/// Summary description for XLogBubbleChartPolicy.
	/// </summary>
	[Serializable]
	public class XLogBubbleChartPolicy : BubbleChartPolicy
	{
		/// <summary>
		/// A new bubble chart whose X axis is logarithmic (Y stays linear).
		/// </summary>
		public XLogBubbleChartPolicy()
		{
			XisLog = true;
		}


		/// <summary>
		/// Identify the charttype that this chartpolicy represents.
		/// </summary>
		public override GeneralizedType GeneralizedType
		{
			// Every bubble variant reports the same general XY family, and ChartType tells them
			// apart.
			get{ return GeneralizedType.XYChart;}
		}

		public override ChartSubTypeEnum ChartType
		{
			// The log scale is on X only, and Y stays linear.
			get{ return ChartSubTypeEnum.XLogXLinearBubble;}
		}


		/// <summary>
		/// Copy constructor that Clone uses. All state is copied by the base class.
		/// </summary>
		public XLogBubbleChartPolicy( XLogBubbleChartPolicy cp ) : base( cp ) 
		{
		}
		
		#region Serialization constructor & override
		// deal with the Serialization and clone methods

		// custom Deserializing constructor
		public XLogBubbleChartPolicy( SerializationInfo info,  StreamingContext content ) : base( info, content ) {}

		// Serialize
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			try {
				// The base fields are written before this class adds its own "Version" entry.
				base.GetObjectData(info,context);
				// this is now version 0
				info.AddValue("Version", (int) 0);
			}
			catch (SerializationException ex) {
				// Only SerializationException is caught, and it is rethrown unchanged.
				throw ex;
			}
		}

		#endregion

		public override bool EqualsTo( Object obj )
		{
			// The comparison result is stored on EqLogger inside the logger's scope.
			using (EqLogger logger = new EqLogger(typeof(XLogBubbleChartPolicy)))
			{
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			// The value is read back from EqLogger after the logger is disposed, not taken
			// directly from the base call.
			return EqLogger.LastResult;
		}

		public override Object Clone()
		{
			// The copy has the runtime type of this class, so the chart variant survives cloning.
			return new XLogBubbleChartPolicy(this);
		}
	}
}
