/*
 * Turns a spec file path or a chart policy object into bytes, and creates new instances.
 */
using System;
using Microsoft.Win32;

namespace Wizard2004
{
	public interface ILegacyConverter
	{
		byte[] Convert(string specFilePath);
		byte[] GenerateWizSpec(Object chartPolicy);
		ILegacyConverter CreateNew();
	}
}
