/*
 * Extends MGCursor values with a conversion to Windows Forms cursors, so callers can write
 * cursor.GetCursor(). Most values map to stock Cursors members; two are built from resource
 * handles, and unmapped values fall back to the default cursor.
 */
namespace Wizard2004
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;


    public static class Ext3
    {
        public static Cursor GetCursor(this MGCursor cursor)
        {
            switch (cursor)
            {
                // MGNone shares the default cursor rather than hiding the pointer.
                case MGCursor.MGNone:
                case MGCursor.MGDefault:
                    return Cursors.Default;
                case MGCursor.MGWaitCursor:
                    return Cursors.WaitCursor;
                case MGCursor.MGCross:
                    return Cursors.Cross;
                case MGCursor.MGNo:
                    return Cursors.No;
                case MGCursor.MGSizeNS:
                    return Cursors.SizeNS;
                case MGCursor.MGSizeNESW:
                    return Cursors.SizeNESW;
                case MGCursor.MGSizeNWSE:
                    return Cursors.SizeNWSE;
                case MGCursor.MGSizeWE:
                    return Cursors.SizeWE;
                case MGCursor.MGMove:
                    // Each call creates a new Cursor from the resource's handle, unlike the shared
                    // stock Cursors instances.
                    return new Cursor(IMGResources.Move.Handle);
                case MGCursor.MGArrow:
                    return Cursors.Arrow;
                case MGCursor.MGHSplit:
                    return Cursors.HSplit;
                case MGCursor.MGVSplit:
                    return Cursors.VSplit;
                case MGCursor.MGTaskUpDown:
                    return new Cursor(IMGResources.TaskUpDown.Handle);
            }
            // Any value without a case reaches here: an error message is shown, but no exception
            // is thrown and the default cursor is still returned.
            Shell.SysMessage.DisplayErrorMessage("Cursor mapping is not implemented for " + cursor.ToString());
            return Cursors.Default;
        }
    }
}
