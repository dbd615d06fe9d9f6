// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit: the settings and check events of a check editor.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        CheckStyles checkStyle;
        int radioGroupIndex = -1;
        Image pictureChecked, pictureUnchecked;
        bool autoWidth;

        public override string EditorTypeName { get { return "CheckEdit"; } }

        /// <summary>Standard: a check box; Radio: a radio button; UserDefined: PictureChecked/PictureUnchecked.</summary>
        public CheckStyles CheckStyle { get { return checkStyle; } set { checkStyle = value; OnPropertiesChanged(); } }

        /// <summary>Check editors of one parent with the same index (not -1) act as radio buttons: checking one clears the others.</summary>
        public int RadioGroupIndex { get { return radioGroupIndex; } set { radioGroupIndex = value; OnPropertiesChanged(); } }

        public Image PictureChecked { get { return pictureChecked; } set { pictureChecked = value; OnPropertiesChanged(); } }
        public Image PictureUnchecked { get { return pictureUnchecked; } set { pictureUnchecked = value; OnPropertiesChanged(); } }

        /// <summary>True: the editor's width follows its caption.</summary>
        public bool AutoWidth { get { return autoWidth; } set { autoWidth = value; OnPropertiesChanged(); } }

        public VertAlignment GlyphVAlignment { get; set; }
        public bool FullFocusRect { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        internal void RaiseCheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged?.Invoke(sender, e);
            CheckStateChanged?.Invoke(sender, e);
        }
    }
}
