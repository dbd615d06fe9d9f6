namespace Wizard2004.ml_resources {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    public partial class FormatChartDlg {
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRemove_Location {
            // NoInlining keeps each getter as its own call. Every read of the property therefore
            // runs a fresh lookup against the culture in effect at that moment.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key uses a dot ("buttonRemove.Location") while the property uses an
                // underscore. Renaming the property leaves the lookup alone, but renaming the
                // .resx entry breaks it at run time, not at compile time.
                object obj = ResourceManager.GetObject(@"buttonRemove.Location", resourceCulture);
                // Unboxing to a value type throws if the entry is missing, because GetObject then
                // returns null, or if the entry holds another type. A default Point is never
                // returned in its place.
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRemove_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemove.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRemove_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The tab order follows whatever each culture's resources hold. Two buttons given
                // the same TabIndex keep the designer order between them.
                object obj = ResourceManager.GetObject(@"buttonRemove.TabIndex", resourceCulture);
                // The stored value must be a boxed Int32. A value stored as another integer type
                // fails the unbox here even when the number would fit.
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &gt; .
        /// </summary>
        public static string buttonRemove_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Unlike the typed getters, GetString does not throw when the key is absent. It
                // returns null, and the button caption would then be empty.
                return ResourceManager.GetString("buttonRemove.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRemoveAll_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Anchor decides which edges of the parent the button keeps its distance to when
                // the dialog is resized. Each culture's resources may choose differently.
                object obj = ResourceManager.GetObject(@"buttonRemoveAll.Anchor", resourceCulture);
                // AnchorStyles is a flags enum, so a stored combination such as Top | Right
                // unboxes as one value. Whether an unboxed number matches a defined name is not
                // checked.
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRemoveAll_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAll.FlatStyle", resourceCulture);
                // The FlatStyle value passes through the cast as stored and is not checked against
                // the defined members.
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRemoveAll_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The location is in the client coordinates of the button's parent. A culture
                // whose captions need more room can move the button here without any code change.
                object obj = ResourceManager.GetObject(@"buttonRemoveAll.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRemoveAll_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The size comes from the same culture as the location. Mixing entries from
                // different cultures through fallback can make a button overlap its neighbour.
                object obj = ResourceManager.GetObject(@"buttonRemoveAll.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRemoveAll_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAll.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &gt;&gt; .
        /// </summary>
        public static string buttonRemoveAll_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The caption is a symbol rather than a word. It is still read per culture, so a
                // right-to-left culture can supply a mirrored arrow.
                return ResourceManager.GetString("buttonRemoveAll.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRemoveAllBCLines_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllBCLines.Anchor", resourceCulture);
                // This entry belongs to the button that moves all reference lines at once. Its
                // anchor should match the single-line button so the pair stays together on resize.
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRemoveAllBCLines_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllBCLines.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRemoveAllBCLines_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllBCLines.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRemoveAllBCLines_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllBCLines.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRemoveAllBCLines_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllBCLines.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &gt;&gt; .
        /// </summary>
        public static string buttonRemoveAllBCLines_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This entry shares its caption with buttonRemoveAll and buttonRemoveAllGrwLines.
                // A change to one string does not carry over to the others.
                return ResourceManager.GetString("buttonRemoveAllBCLines.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRemoveAllGrwLines_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllGrwLines.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRemoveAllGrwLines_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllGrwLines.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRemoveAllGrwLines_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllGrwLines.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRemoveAllGrwLines_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllGrwLines.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRemoveAllGrwLines_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveAllGrwLines.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &gt;&gt; .
        /// </summary>
        public static string buttonRemoveAllGrwLines_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This entry has the same double-arrow caption as the other move-all buttons. Only
                // the key tells them apart.
                return ResourceManager.GetString("buttonRemoveAllGrwLines.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRemoveBCLine_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveBCLine.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRemoveBCLine_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveBCLine.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRemoveBCLine_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveBCLine.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRemoveBCLine_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveBCLine.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRemoveBCLine_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRemoveBCLine.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &gt; .
        /// </summary>
        public static string buttonRemoveBCLine_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This is the single-step counterpart of buttonRemoveAllBCLines. One arrow means
                // one item and two arrows mean all items.
                return ResourceManager.GetString("buttonRemoveBCLine.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRestore_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestore.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRestore_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestore.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRestore_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestore.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRestore_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestore.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRestore_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestore.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt; .
        /// </summary>
        public static string buttonRestore_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The arrow points the other way from buttonRemove, so this button moves an item
                // back to the first list.
                return ResourceManager.GetString("buttonRestore.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRestoreAll_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAll.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRestoreAll_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAll.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRestoreAll_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAll.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRestoreAll_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAll.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRestoreAll_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAll.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;&lt; .
        /// </summary>
        public static string buttonRestoreAll_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This entry is the move-all counterpart of buttonRestore. It is drawn as a
                // doubled arrow in the same direction.
                return ResourceManager.GetString("buttonRestoreAll.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRestoreAllBCLines_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllBCLines.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRestoreAllBCLines_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllBCLines.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRestoreAllBCLines_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllBCLines.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRestoreAllBCLines_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllBCLines.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRestoreAllBCLines_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllBCLines.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;&lt; .
        /// </summary>
        public static string buttonRestoreAllBCLines_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This entry moves all reference lines back and pairs with buttonRemoveAllBCLines.
                return ResourceManager.GetString("buttonRestoreAllBCLines.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRestoreAllGrwLines_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllGrwLines.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRestoreAllGrwLines_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllGrwLines.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRestoreAllGrwLines_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllGrwLines.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRestoreAllGrwLines_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllGrwLines.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRestoreAllGrwLines_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreAllGrwLines.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;&lt; .
        /// </summary>
        public static string buttonRestoreAllGrwLines_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This entry moves all growth lines back and pairs with buttonRemoveAllGrwLines.
                return ResourceManager.GetString("buttonRestoreAllGrwLines.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRestoreBCLine_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreBCLine.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRestoreBCLine_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreBCLine.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRestoreBCLine_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreBCLine.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRestoreBCLine_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreBCLine.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRestoreBCLine_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreBCLine.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt; .
        /// </summary>
        public static string buttonRestoreBCLine_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This entry moves one reference line back and pairs with buttonRemoveBCLine.
                return ResourceManager.GetString("buttonRestoreBCLine.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRestoreGrwLines_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreGrwLines.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRestoreGrwLines_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreGrwLines.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRestoreGrwLines_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreGrwLines.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRestoreGrwLines_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreGrwLines.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку TabIndex, для которой задано значение System.Int32.
        /// </summary>
        public static int buttonRestoreGrwLines_TabIndex {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRestoreGrwLines.TabIndex", resourceCulture);
                return ((int)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на &lt;&lt; .
        /// </summary>
        public static string buttonRestoreGrwLines_Text {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This caption is a double arrow, like the move-all buttons, even though the name
                // has no "All".
                return ResourceManager.GetString("buttonRestoreGrwLines.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Anchor, для которой задано значение System.Windows.Forms.AnchorStyles.
        /// </summary>
        public static System.Windows.Forms.AnchorStyles buttonRmvGrwLines_Anchor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The name is abbreviated as "Rmv", unlike the other remove buttons. The resource
                // key must use the same spelling exactly.
                object obj = ResourceManager.GetObject(@"buttonRmvGrwLines.Anchor", resourceCulture);
                return ((System.Windows.Forms.AnchorStyles)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку FlatStyle, для которой задано значение System.Windows.Forms.FlatStyle.
        /// </summary>
        public static System.Windows.Forms.FlatStyle buttonRmvGrwLines_FlatStyle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRmvGrwLines.FlatStyle", resourceCulture);
                return ((System.Windows.Forms.FlatStyle)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Location, для которой задано значение System.Drawing.Point.
        /// </summary>
        public static System.Drawing.Point buttonRmvGrwLines_Location {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                object obj = ResourceManager.GetObject(@"buttonRmvGrwLines.Location", resourceCulture);
                return ((System.Drawing.Point)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет типизированную локализованную строку Size, для которой задано значение System.Drawing.Size.
        /// </summary>
        public static System.Drawing.Size buttonRmvGrwLines_Size {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Only the anchor, style, location and size are read for this button. Its caption
                // and tab order are not looked up here.
                object obj = ResourceManager.GetObject(@"buttonRmvGrwLines.Size", resourceCulture);
                return ((System.Drawing.Size)(obj));
            }
        }
    }
}
