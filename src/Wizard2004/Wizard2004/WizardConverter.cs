using System;

namespace Wizard2004
{
	public partial class WizConverter
	{
		/// <summary>
		/// One conversion link: the property ClassName of sourceType goes to the property
		/// ReverseClassName of destinationType (NONE: not converted; SAME: same name), in the
		/// directions ConversionDirection allows.
		/// </summary>
		private class WizardConverter
		{
			public Type sourceType;
			public Type destinationType;
			public string ClassName;
			public string ReverseClassName;
			public ConversionDirectionEnum ConversionDirection;
			/// <summary>
			/// For a conditional link: the type of the converted object the link applies to.
			/// </summary>
			public Type DetermineConversionType;

			public WizardConverter(Type sourceType, Type destinationType, string className, string reverseClassName,
				ConversionDirectionEnum conversionDirection = ConversionDirectionEnum.LeftToRightOnly)
			{
				this.sourceType = sourceType;
				this.destinationType = destinationType;
				ClassName = className;
				ReverseClassName = reverseClassName;
				ConversionDirection = conversionDirection;
			}

			public WizardConverter(WizardConverter other)
				: this(other.sourceType, other.destinationType, other.ClassName, other.ReverseClassName, other.ConversionDirection)
			{
				DetermineConversionType = other.DetermineConversionType;
			}

			public void SwapSourceAndDestination()
			{
				Type type = sourceType;
				sourceType = destinationType;
				destinationType = type;
				string name = ClassName;
				ClassName = ReverseClassName == SAME ? ClassName : ReverseClassName;
				ReverseClassName = ReverseClassName == SAME ? SAME : name;
			}
		}

		/// <summary>
		/// A standard settings rule is a conversion link too.
		/// </summary>
		private partial class Rule : WizardConverter
		{
			public Rule(Type leftType, Type rightType, string leftFieldName, string rightFieldName)
				: base(leftType, rightType, leftFieldName, rightFieldName)
			{
				this.leftType = leftType;
				this.rightType = rightType;
				this.leftFieldName = leftFieldName;
				this.rightFieldName = rightFieldName;
			}
		}
	}
}
