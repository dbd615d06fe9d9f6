using System;

namespace Wizard2004
{
	/// <summary>
	/// Where a converted property's value comes from and goes to.
	/// </summary>
	public class WizConverterSource
	{
		public WizConverterSource(Type sourceType, Type targetType, string sourcePropertyName, string targetPropertyName)
		{
			SourceType = sourceType;
			TargetType = targetType;
			SourcePropertyName = sourcePropertyName;
			TargetPropertyName = targetPropertyName;
		}

		public Type SourceType { get; private set; }

		public Type TargetType { get; private set; }

		public string SourcePropertyName { get; private set; }

		public string TargetPropertyName { get; private set; }
	}
}
