using System;

namespace NewGantt
{
	/// <summary>
	/// Marks a property that ObjectSerializer writes and reads; Name replaces the property name in the XML,
	/// a value equal to Default is not written.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class SerializeAttribute : Attribute
	{
		public SerializeAttribute() { }

		public SerializeAttribute(string name) { Name = name; }

		public SerializeAttribute(string name, object defaultValue) { Name = name; Default = defaultValue; }

		public SerializeAttribute(object defaultValue) { Default = defaultValue; }

		public string Name { get; private set; }

		public object Default { get; set; }

		public object GetDefaultValue() { return Default; }
	}
}
