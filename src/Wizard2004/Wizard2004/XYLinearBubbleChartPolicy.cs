using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Wizard2004
{
	[Serializable]
	public class XYLinearBubbleChartPolicy : BubbleChartPolicy, ILinearYAxis, IFormatAxes, ILinearXAxis
	{

		/// <summary>
		/// Identify the charttype that this chartpolicy represents.
		/// </summary>
		public override GeneralizedType GeneralizedType
		{
			// This is the same general type as the other bubble policies.
			get{ return GeneralizedType.XYChart;}
		}

		public override ChartSubTypeEnum ChartType
		{
			// Both axes are linear, which fits the linear-axis interfaces this class implements.
			get{ return ChartSubTypeEnum.XYLinearBubble;}
		}


		/// <summary>
		/// The default constructor leaves all settings to the base class.
		/// </summary>
		public XYLinearBubbleChartPolicy() : base()
		{
		}

		/// <summary>
		/// Copy CTOR: this is used to create a new instance from an existing 
		///	one, so that user can bring up a dialog to edit the new Policy, without
		///	affecting the original until OK is pressed.
		/// </summary>
		public XYLinearBubbleChartPolicy( XYLinearBubbleChartPolicy cp ) : base( cp ) 
		{
		}
		
		#region Serialization constructor & override
		// deal with the Serialization and clone methods

		// custom Deserializing constructor
		public XYLinearBubbleChartPolicy( SerializationInfo info,  StreamingContext content ) : base( info, content ) {}

		// Serialize
		public override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			try {
				// The base state is serialized first, and "Version" 0 is then added at this level.
				base.GetObjectData(info,context);
				// this is now version 0
				info.AddValue("Version", (int) 0);
			}
			catch (SerializationException ex) {
				// SerializationException is passed on to the caller.
				throw ex;
			}
		}

		#endregion

		public override bool EqualsTo( Object obj )
		{
			using (EqLogger logger = new EqLogger(typeof(XYLinearBubbleChartPolicy)))
			{
				// The base result is stored on EqLogger while the logger for this type is still in
				// scope.
				EqLogger.BaseResult = base.EqualsTo(obj);
			}
			// The result is read after disposal, from LastResult.
			return EqLogger.LastResult;
		}

		public override Object Clone()
		{
			// The clone is a new instance with the same runtime type.
			return new XYLinearBubbleChartPolicy(this);
		}
	}
}
