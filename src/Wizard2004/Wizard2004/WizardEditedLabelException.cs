/*
 * Exception naming the label that was being edited; the operation text doubles as the base
 * message, with no inner exception.
 */
using System;

namespace Wizard2004
{
	[Serializable]
	public class WizardEditedLabelException : WizardUnrecoverableException
	{
		public WizardEditedLabelException(Label label, string operation)
			: base(operation, null)
		{
			this.label = label;
			this.operation = operation;
		}

		private Label label;

		private string operation;

		public string Operation
		{
			get
			{
				return operation;
			}
		}

		public Label Label
		{
			get
			{
				return label;
			}
		}
	}
}
