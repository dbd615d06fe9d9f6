/*
 * Marker put on a property to place it in the layout pass of reflection-based copying, not the
 * values pass.
 */
namespace Wizard2004
{
    using System;

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class ViewLayoutAttribute : Attribute
    {
    }
}
