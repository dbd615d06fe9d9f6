/*
 * Exposes layout settings and captions for a line-style options panel as static typed properties
 * read from one resource set. The ResourceManager property builds its manager on first use from a
 * base-name constant and this class's assembly. Every property getter then asks that shared
 * manager for its own key, passing the culture held in Culture. Value-typed properties fetch with
 * GetObject and unbox the result to their declared type, while the text properties use GetString.
 * Setting Culture before reading changes which localized resources every later read uses.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Wizard2004.ml_resources
{
    [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public partial class LineStyleOptions
    {
        /// <summary>
        /// Shared manager for all properties; null until ResourceManager is first read, and never
        /// reset afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every lookup; while it stays null, ResourceManager falls back to the
        /// current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        // Constructors
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal LineStyleOptions()
        {
        }

        // Properties
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            // NoInlining keeps this getter as a separate call rather than folding it into callers,
            // as on every accessor here.
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Builds the manager only on the first read; every later read returns the cached
                // instance, so the base name and assembly are fixed from then on.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // Looks up resources by the base-name constant in the assembly that defines
                    // this class, with satellite assemblies supplying other cultures.
                    global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager(LineStyleOptions.ResourceManagerStrings.Wizard2004_ml_resources_LineStyleOptions, typeof(LineStyleOptions).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns whatever was last assigned; null until a caller sets it.
                return resourceCulture;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Takes effect on the next property read, since no value is cached per culture;
                // values callers already hold are not updated.
                resourceCulture = value;
            }
        }

        public static bool checkBoxAuto_AutoSize
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.checkBoxAuto_AutoSize, resourceCulture);
                // Unboxing needs the stored object to be a boxed bool: a missing key makes
                // GetObject return null, and the unbox then throws NullReferenceException, while a
                // value of another type throws InvalidCastException.
                return (bool)obj;
            }
        }

        public static global::System.Windows.Forms.DockStyle checkBoxAuto_Dock
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.checkBoxAuto_Dock, resourceCulture);
                // The enum is read from the boxed value with no check that it names a defined
                // DockStyle member, so an undefined number passes through unchanged.
                return (global::System.Windows.Forms.DockStyle)obj;
            }
        }

        public static global::System.Drawing.Point checkBoxAuto_Location
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.checkBoxAuto_Location, resourceCulture);
                // Point is a struct, so each read unboxes a fresh copy; a caller changing the
                // returned Point does not alter later reads.
                return (global::System.Drawing.Point)obj;
            }
        }

        public static global::System.Windows.Forms.Padding checkBoxAuto_Padding
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.checkBoxAuto_Padding, resourceCulture);
                // Each read repeats the resource lookup instead of caching, so a Culture change
                // between two reads can return a different padding.
                return (global::System.Windows.Forms.Padding)obj;
            }
        }

        public static global::System.Drawing.Size checkBoxAuto_Size
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.checkBoxAuto_Size, resourceCulture);
                // Width and Height come together from one stored Size; a missing entry throws on
                // unboxing rather than yielding Size.Empty.
                return (global::System.Drawing.Size)obj;
            }
        }

        public static int checkBoxAuto_TabIndex
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.checkBoxAuto_TabIndex, resourceCulture);
                // Nothing here checks that the tab indexes of the panel's controls are distinct,
                // so duplicate stored values are returned as they are.
                return (int)obj;
            }
        }

        public static string checkBoxAuto_Text
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // GetString returns null when the key is absent, unlike the unboxing getters,
                // which throw; it throws InvalidOperationException if the stored resource is not a
                // string.
                return ResourceManager.GetString(LineStyleOptions.ResourceManagerStrings.checkBoxAuto_Text, resourceCulture);
            }
        }

        public static global::System.Drawing.Point labelStyle_Location
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.labelStyle_Location, resourceCulture);
                // Each control has its own Location, Size and TabIndex keys, read with the same
                // unboxing rules as the check box values above.
                return (global::System.Drawing.Point)obj;
            }
        }

        public static global::System.Drawing.Size labelStyle_Size
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.labelStyle_Size, resourceCulture);
                return (global::System.Drawing.Size)obj;
            }
        }

        public static int labelStyle_TabIndex
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.labelStyle_TabIndex, resourceCulture);
                return (int)obj;
            }
        }

        public static string labelStyle_Text
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The caption follows Culture, so a localized resource set supplies its own
                // wording under this same key.
                return ResourceManager.GetString(LineStyleOptions.ResourceManagerStrings.labelStyle_Text, resourceCulture);
            }
        }

        public static global::System.Drawing.ContentAlignment labelStyle_TextAlign
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.labelStyle_TextAlign, resourceCulture);
                // ContentAlignment is unboxed like the DockStyle value, with no check that it is a
                // defined alignment.
                return (global::System.Drawing.ContentAlignment)obj;
            }
        }

        public static global::System.Drawing.Point labelWeight_Location
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.labelWeight_Location, resourceCulture);
                // The weight label repeats the style label's set of keys, each looked up
                // separately on every read.
                return (global::System.Drawing.Point)obj;
            }
        }

        public static global::System.Drawing.Size labelWeight_Size
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.labelWeight_Size, resourceCulture);
                return (global::System.Drawing.Size)obj;
            }
        }

        public static int labelWeight_TabIndex
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.labelWeight_TabIndex, resourceCulture);
                return (int)obj;
            }
        }

        public static string labelWeight_Text
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // May return null, like the other text getters, if the key is absent for every
                // culture searched.
                return ResourceManager.GetString(LineStyleOptions.ResourceManagerStrings.labelWeight_Text, resourceCulture);
            }
        }

        public static global::System.Drawing.ContentAlignment labelWeight_TextAlign
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.labelWeight_TextAlign, resourceCulture);
                // Shares the unboxing rules of labelStyle_TextAlign.
                return (global::System.Drawing.ContentAlignment)obj;
            }
        }

        public static global::System.Drawing.Point lineStyleComboBox_Location
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.lineStyleComboBox_Location, resourceCulture);
                // The combo box has position, size and tab index entries but no text key, so no
                // caption for it is read here.
                return (global::System.Drawing.Point)obj;
            }
        }

        public static global::System.Drawing.Size lineStyleComboBox_Size
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.lineStyleComboBox_Size, resourceCulture);
                // Read fresh on each access; callers that need a stable size across a Culture
                // change must keep their own copy.
                return (global::System.Drawing.Size)obj;
            }
        }

        public static int lineStyleComboBox_TabIndex
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.lineStyleComboBox_TabIndex, resourceCulture);
                // Throws NullReferenceException on unboxing if the key is missing, as with the
                // other int getters.
                return (int)obj;
            }
        }

        public static global::System.Drawing.Point numericUpDownWeight_Location
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.numericUpDownWeight_Location, resourceCulture);
                // The weight spinner's entries are the last of the set and, like the combo box,
                // include no text key.
                return (global::System.Drawing.Point)obj;
            }
        }

        public static global::System.Drawing.Size numericUpDownWeight_Size
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.numericUpDownWeight_Size, resourceCulture);
                // Unboxed as a fresh Size copy on every read.
                return (global::System.Drawing.Size)obj;
            }
        }

        public static int numericUpDownWeight_TabIndex
        {
            [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                object obj = ResourceManager.GetObject(LineStyleOptions.ResourceManagerStrings.numericUpDownWeight_TabIndex, resourceCulture);
                // Final tab index; like the others, it is looked up again on each access with the
                // current Culture.
                return (int)obj;
            }
        }
    }
}
