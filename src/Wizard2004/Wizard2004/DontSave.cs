using System;

namespace Wizard2004
{
    /// <summary>
    /// Marks a settings property that is read on load but never written back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DontSave : Attribute
    {
    }
}
