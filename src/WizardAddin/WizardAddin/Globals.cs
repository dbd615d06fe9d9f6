namespace WizardAddin
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
	internal sealed partial class Globals
	{
		private static MainAddIn _MainAddIn;

		private static global::Microsoft.Office.Tools.Factory _factory;

		private Globals()
		{
		}

		internal static MainAddIn MainAddIn
		{
			get
			{
				return _MainAddIn;
			}
			set
			{
				if ((_MainAddIn == null))
				{
					_MainAddIn = value;
				}
				else
				{
					throw new System.NotSupportedException();
				}
			}
		}

		internal static global::Microsoft.Office.Tools.Factory Factory
		{
			get
			{
				return _factory;
			}
			set
			{
				if ((_factory == null))
				{
					_factory = value;
				}
				else
				{
					throw new System.NotSupportedException();
				}
			}
		}
	}
}
