/*
 * Describes a drawable named resource whose text is shown through an IWizLabel. Binary
 * serialization writes the label, name and visibility under fixed keys. EqualsTo passes the same
 * fields to EqLogger and returns that logger's last result. Recalculate copies Name into the label
 * text, and Draw then paints the label only for visible, named resources.
 */
using System;
using System.Drawing;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Wizard2004;
using System.Runtime.CompilerServices;

namespace Wizard2004
{
    // Basic Resource entity 
	[Serializable]
    public class Resource : ISerializable
    {
        public IWizLabel Label;
        public string Name;
        public bool Visible;

        // Serializes class in the binary stream
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each key is a Base64 string decoded as UTF-8 at call time, so any code that reads
            // these values back must use the same keys.
            info.AddValue(Encoding.UTF8.GetString(Convert.FromBase64String("bUZBdW0=")), (object)Label);
            info.AddValue(Encoding.UTF8.GetString(Convert.FromBase64String("YTBGd1g6dEE=")), Name);
            info.AddValue(Encoding.UTF8.GetString(Convert.FromBase64String("c25uZUQ2UkI=")), Visible);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool EqualsTo(object obj)
        {
            // The logger is disposed in the finally block, so it is released even when a
            // comparison throws.
            EqLogger equalityLogger = new EqLogger(typeof(global::Wizard2004.Resource));
            try
            {
                global::Wizard2004.Resource tr = obj as global::Wizard2004.Resource;
                EqLogger.Log(Encoding.UTF8.GetString(Convert.FromBase64String("L0pVYjU2YVY=")), Visible, tr.Visible);
                EqLogger.Log(Encoding.UTF8.GetString(Convert.FromBase64String("N0ZHYW0=")), Name, tr.Name);
                // Labels are compared only when this instance is visible, so a hidden resource
                // skips the label check.
                if (Visible)
                {
                    EqLogger.Log(Encoding.UTF8.GetString(Convert.FromBase64String("N0hITEJDdFc=")), Label, tr.Label);
                }
            }
            finally
            {
                if (equalityLogger != null)
                {
                    ((IDisposable)equalityLogger).Dispose();
                }
            }
            // The outcome is read from EqLogger's static LastResult after the logger has been
            // disposed.
            return EqLogger.LastResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Draw(Graphics g)
        {
            if (Visible)
            {
                if (Name != null)
                {
                    this.Label.Draw(g);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Recalculate()
        {
            IWizLabel label = Label;
            // A null Name blanks the label text and calls Restore on the label. Label must be set
            // before this call in both branches.
            if (Name != null)
            {
                label.Text = Name;
            }
            else
            {
                label.Text = string.Empty;
                label.Restore();
            }
        }
    }
}
